namespace Norviren.Typhon.GigaNewsPlugin.HtmlParser
{
    public static class Constant
    {
        /// <summary>
        /// Field names of the account site's login form.
        /// </summary>
        public static class Parameters
        {
            public const string UserName = "username";
            public const string Password = "password";
            public const string Enter = "enter";
            public const string Answer = "answer";
        }
    }
}
