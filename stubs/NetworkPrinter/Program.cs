// Stand-in for a network printer: runs NetworkPrinterServer until the process is killed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace NetworkPrinter
{
    /// <summary>
    /// Usage: NetworkPrinter.exe [folder] [port ...]. Numeric arguments are ports (default 80 and
    /// 8080), another argument is the folder to serve (default the current directory).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string folder = Directory.GetCurrentDirectory();
            List<int> ports = new List<int>();
            foreach (string arg in args)
            {
                int port;
                if (int.TryParse(arg, out port))
                    ports.Add(port);
                else
                    folder = arg;
            }
            if (ports.Count == 0)
                ports.AddRange(new[] { 80, 8080 });

            NetworkPrinterServer server = new NetworkPrinterServer();
            server.Start(folder, ports.ToArray());
            Console.WriteLine("Serving {0} on 127.0.0.1 port(s) {1}", Path.GetFullPath(folder), string.Join(", ", server.Ports));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
