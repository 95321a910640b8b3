// Stand-in for Microsoft SQL Server, used because SQL Server cannot run on these machines.
//
// A small TDS server (MS-TDS, as spoken by Mono's managed System.Data.SqlClient) that hands every
// statement on to MariaDB through MySqlConnector, translating the T-SQL forms the service sends
// (see Translator.cs).
//
// Run:   dotnet bin/Release/net10.0/SqlServerStandIn.dll [--port 1433] [--mysql "<MySqlConnector string>"] [--verbose]
//   --port     TCP port on 127.0.0.1 (default 1433)
//   --mysql    MariaDB connection string without a database; default: the environment variable
//              SQLSTANDIN_MYSQL, else "Server=127.0.0.1;User ID=tracking;Password=tracking".
//              The database is the one the client's login names (Initial Catalog).
//   --verbose  print every statement as sent to MariaDB, and every error (failed logins and
//              broken connections are always printed)
// Clients connect with e.g. "Data Source=127.0.0.1,1433;Initial Catalog=tracking;User ID=sa;Password=sa".
// Any login is accepted; nothing is encrypted; each client connection gets its own MariaDB connection.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

static class Program
{
    static bool verbose;

    public static void Log(string message, bool always = false)
    {
        if (verbose || always) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + message);
    }

    static async Task<int> Main(string[] args)
    {
        int port = 1433;
        string mysql = Environment.GetEnvironmentVariable("SQLSTANDIN_MYSQL") ?? "Server=127.0.0.1;User ID=tracking;Password=tracking";
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--port" when i + 1 < args.Length: port = int.Parse(args[++i]); break;
                case "--mysql" when i + 1 < args.Length: mysql = args[++i]; break;
                case "--verbose": verbose = true; break;
                default:
                    Console.Error.WriteLine("usage: SqlServerStandIn [--port 1433] [--mysql \"Server=127.0.0.1;User ID=..;Password=..\"] [--verbose]");
                    return 2;
            }
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        var target = new MySqlConnector.MySqlConnectionStringBuilder(mysql);
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, MariaDB {target.UserID}@{target.Server}");
        while (true)
        {
            var client = await listener.AcceptTcpClientAsync();
            client.NoDelay = true;
            _ = Task.Run(() => new Session(client, mysql).RunAsync());
        }
    }
}
