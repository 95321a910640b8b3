using System.Net.Http;
using System.Xml.Linq;

// The sites' error log (LogUtility.err) fails when two requests write it at once: one request at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The running sites, as start.sh serves them.</summary>
public static class Sites
{
    public const string Service = "http://127.0.0.1:8180/";
    public const string ObmeTia = "http://127.0.0.1:8181/";
    public const string Handler = ObmeTia + "ObmeTia_Handler.ashx";
    public static readonly XNamespace Ns = "http://tempuri.org/";
    public static readonly XNamespace FwNs = "http://tracking.example/";
    static readonly HttpClient client = new HttpClient();

    public static string Get(string url) => client.GetStringAsync(url).Result;

    /// <summary>MariaDB's open connections: the SQL Server stand-in holds one for each open SqlClient connection.</summary>
    public static long DbConnections()
    {
        using var con = new MySqlConnector.MySqlConnection("Server=127.0.0.1;User ID=tracking;Password=tracking;Database=tracking");
        con.Open();
        using var r = new MySqlConnector.MySqlCommand("SHOW STATUS LIKE 'Threads_connected'", con).ExecuteReader();
        r.Read();
        return long.Parse(r.GetString(1));
    }

    /// <summary>Calls a web method over HttpGet and returns its XML reply.</summary>
    public static XElement Call(string asmx, string method, params (string, string)[] args)
    {
        var query = string.Join("&", System.Array.ConvertAll(args, a => a.Item1 + "=" + System.Uri.EscapeDataString(a.Item2 ?? "")));
        return XElement.Parse(Get(Service + asmx + "/" + method + "?" + query));
    }
}
