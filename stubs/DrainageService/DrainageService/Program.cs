// Stand-in for the cloud drainage analysis and rainfall/runoff services: the console start.
using System;

namespace DrainageService
{
    /// <summary>
    /// mono DrainageService.exe [port] — serves on http://127.0.0.1:port (a free port when none is
    /// given), prints the base address to set as IDDA_SERVICE_HOST, and stops at end of input.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 && int.TryParse(args[0], out var p) ? p : 0;
            using (var server = new DrainageServer(port))
            {
                server.Start();
                Console.WriteLine(server.BaseUrl);
                while (Console.ReadLine() != null)
                {
                }
            }
            return 0;
        }
    }
}
