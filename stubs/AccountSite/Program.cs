// Starts the account-site stand-in: dotnet run --project stubs/AccountSite [port] [accounts file]
using System;
using System.IO;
using System.Threading;

namespace AccountSite
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 8086;
            var accountsFile = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "accounts.txt");
            using (var server = new AccountSiteServer(accountsFile, port))
            {
                server.Start();
                Console.WriteLine("Account site stand-in listening on " + server.Address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
