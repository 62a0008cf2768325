// Stand-in for the NFP forum (nfp-forum.de), started by hand: serves the forum's login and Kurvenreich pages on a
// local address until stopped (Ctrl-C). Usage: mono NfpForum.exe [http://127.0.0.1:8089/] name:password ...
using System;
using System.Threading;

namespace NfpForum
{
    static class Program
    {
        static int Main(string[] args)
        {
            string prefix = "http://127.0.0.1:8089/";
            var server = new ForumServer();
            foreach (string arg in args)
            {
                if (arg.StartsWith("http")) prefix = arg;
                else if (arg.Contains(":")) server.AddUser(arg.Substring(0, arg.IndexOf(':')), arg.Substring(arg.IndexOf(':') + 1));
            }
            if (server.UserCount == 0)
            {
                Console.Error.WriteLine("usage: NfpForum.exe [http://127.0.0.1:8089/] name:password ...");
                return 2;
            }
            server.Log = Console.Out;
            server.Start(prefix);
            Console.WriteLine("NFP forum stand-in on " + prefix + " (Ctrl-C ends it)");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
