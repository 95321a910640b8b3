// Stand-in for the push relay service (myPushServiceInfo.serviceURL, a gcmserver.ashx on an external
// host), used because that host cannot be reached from these machines.
//
// Answers  GET or POST  /gcmserver.ashx?cmd=sendByProject&project=..&regID=..&message=..&title=..&ticker=..
// (GCM.addPushNotify stores such a URL and doPushNotify GETs it; doPushNotify_GCM POSTs the same
// fields as a form) the way the relay does: it echoes the request it would hand to GCM, then a
// GCM-style JSON reply, the whole body encoded as UTF-16 (Encoding.Unicode, what doHttpRequestGET
// reads). The reply is computed from the request, one registration id per request:
//   regID missing or empty                       -> failure 1, results [{"error":"MissingRegistration"}]
//   regID with characters GCM never issues       -> failure 1, results [{"error":"InvalidRegistration"}]
//   project (sender id) missing or empty         -> failure 1, results [{"error":"MismatchSenderId"}]
//   message+title+ticker over 4096 bytes (UTF-8) -> failure 1, results [{"error":"MessageTooBig"}]
//   otherwise                                    -> success 1, results [{"message_id":"0:<n>%<hash>"}]
//   cmd other than sendByProject                 -> HTTP 400, body "unknown cmd"
// Every request is printed to standard output.
//
// Run:   dotnet bin/Release/net10.0/PushRelay.dll [--port 8182]     (listens on 127.0.0.1 only)
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

static class Program
{
    const string ApiKey = "STANDIN_API_KEY";
    static long sequence;

    static int Main(string[] args)
    {
        int port = 8182;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
            else { Console.Error.WriteLine("usage: PushRelay [--port 8182]"); return 2; }
        }
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        Console.WriteLine($"Push relay stand-in listening on http://127.0.0.1:{port}/gcmserver.ashx");
        while (true)
        {
            var ctx = listener.GetContext();
            ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
        }
    }

    static void Handle(HttpListenerContext ctx)
    {
        try
        {
            var fields = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
            if (ctx.Request.HasEntityBody)
            {
                using var body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8);
                fields.Add(HttpUtility.ParseQueryString(body.ReadToEnd()));
            }
            int status;
            string text = Reply(fields, out status);
            Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {ctx.Request.HttpMethod} {ctx.Request.Url.PathAndQuery} -> {status} {text}");
            byte[] bytes = Encoding.Unicode.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/plain; charset=utf-16";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
        catch (Exception ex)
        {
            Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} error: {ex.Message}");
            try { ctx.Response.Abort(); } catch { }
        }
    }

    /// <summary>The relay's answer to one request: the echo of what goes to GCM, then GCM's reply.</summary>
    static string Reply(NameValueCollection f, out int status)
    {
        if (f["cmd"] != "sendByProject")
        {
            status = 400;
            return "unknown cmd";
        }
        status = 200;
        string project = f["project"] ?? "", regId = f["regID"] ?? "";
        string message = f["message"] ?? "", title = f["title"] ?? "", ticker = f["ticker"] ?? "";
        string request = "{ \"registration_ids\": [ " + Json(regId) + " ], \"data\": {\"tickerText\":" + Json(ticker)
            + ", \"contentTitle\":" + Json(title) + ", \"message\": " + Json(message) + "}}";

        string error = null;
        if (regId == "") error = "MissingRegistration";
        else if (!ValidRegistration(regId)) error = "InvalidRegistration";
        else if (project == "") error = "MismatchSenderId";
        else if (Encoding.UTF8.GetByteCount(message + title + ticker) > 4096) error = "MessageTooBig";

        long n = Interlocked.Increment(ref sequence);
        long multicast = (DateTime.UtcNow.Ticks / 10000) * 1000 + n % 1000;
        string result = error != null
            ? "{\"error\":\"" + error + "\"}"
            : "{\"message_id\":\"0:" + multicast + "%" + ((uint)(project + regId).GetHashCode()).ToString("x8") + "\"}";
        return "GCM Handler start with API Key " + ApiKey + " : " + request
            + "{\"multicast_id\":" + multicast + ",\"success\":" + (error == null ? 1 : 0) + ",\"failure\":" + (error == null ? 0 : 1)
            + ",\"canonical_ids\":0,\"results\":[" + result + "]}";
    }

    static bool ValidRegistration(string id)
    {
        foreach (char c in id)
            if (!(char.IsAsciiLetterOrDigit(c) || c == '-' || c == '_' || c == ':' || c == '.')) return false;
        return true;
    }

    static string Json(string s)
    {
        var sb = new StringBuilder("\"");
        foreach (char c in s)
        {
            if (c == '"' || c == '\\') sb.Append('\\').Append(c);
            else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
            else sb.Append(c);
        }
        return sb.Append('"').ToString();
    }
}
