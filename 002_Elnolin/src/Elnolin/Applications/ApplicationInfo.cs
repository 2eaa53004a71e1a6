/*
 * Plain data describing an application. The constructor sets every string to empty, so the
 * properties are null only if a caller assigns null.
 */
namespace Elnolin.Applications
{
    public class ApplicationInfo
    {
        public ApplicationInfo()
        {
            Name = string.Empty;
            ExecutablePath = string.Empty;
            ApplicationStringId = string.Empty;
            Arguments = string.Empty;
        }

        public string ApplicationStringId { get; set; }

        public string Name { get; set; }

        public string ExecutablePath { get; set; }

        public string Arguments { get; set; }
    }
}
