// Stand-in for the cartridge verification web service: runs OcvServer until the process is killed.
using System;
using System.Threading;

namespace OcvService
{
    /// <summary>
    /// Usage: OcvService.exe [port] [data file]. The port defaults to 8765, the data file to
    /// OcvService.cartridges.xml beside the program.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            OcvServer server = new OcvServer(args.Length > 1 ? args[1] : null);
            server.Start(port);
            Console.WriteLine("Cartridge verification stand-in on {0}", server.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
