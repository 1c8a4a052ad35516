// Stand-in for U8's servers: starts the SQL Server stand-in (TdsServer on a SQLite file) and the
// picture web service stand-in (ImageService on 127.0.0.1:8088).
// Usage: mono U8Server.exe [database file, default U8Data.db] [port, default 1433]
using System;
using System.IO;
using System.Threading;

namespace U8Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string file = Path.GetFullPath(args.Length > 0 ? args[0] : "U8Data.db");
            int port = args.Length > 1 ? int.Parse(args[1]) : 1433;

            new TdsServer(new SqlEngine(file), port).Start();
            new ImageService(Path.Combine(Path.GetDirectoryName(file), "Pictures"), 8088).Start();
            Console.WriteLine("U8Server: SQL Server on 127.0.0.1:" + port + ", pictures on 127.0.0.1:8088, data in " + file);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
