namespace Norviren.Typhon.NorneDor.Groups
{
    /// <summary>
    /// The newsgroup a connection has selected (the reply to GROUP).
    /// </summary>
    public class GroupInfo
    {
    }
}
