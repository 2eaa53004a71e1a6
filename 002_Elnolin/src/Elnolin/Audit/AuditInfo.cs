/*
 * Carries originator, process and IP address describing where an audit came from.
 */
namespace Elnolin.Audit
{
    public class AuditInfo
    {
        public string Originator { get; set; }

        public string Process { get; set; }

        public string IpAddress { get; set; }
    }
}
