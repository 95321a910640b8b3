// Stand-in for Microsoft SQL Server, used because SQL Server cannot run on these machines.
//
// One TDS client connection, served by one MariaDB connection. Message flow (MS-TDS):
// PRELOGIN (0x12) -> reply without encryption; LOGIN7 (0x10) -> LOGINACK + ENVCHANGEs + DONE;
// then SQL batches (0x01) and RPC requests (0x03, sp_executesql), each answered with result sets
// (COLMETADATA, ROW..., DONE/DONEINPROC) or an ERROR token; ATTENTION (0x06) is acknowledged.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using MySqlConnector;

sealed class Session
{
    static int counter;
    readonly int id = System.Threading.Interlocked.Increment(ref counter);
    readonly TcpClient tcp;
    readonly Stream net;
    readonly string mysqlBase;
    MySqlConnection db;
    string database = "";
    int packetSize = 4096;

    public Session(TcpClient tcp, string mysqlBase)
    {
        this.tcp = tcp;
        net = tcp.GetStream();
        this.mysqlBase = mysqlBase;
    }

    public async Task RunAsync()
    {
        try
        {
            while (true)
            {
                var (type, status, data) = await ReadMessageAsync();
                if (data == null) break;
                bool reset = (status & 0x18) != 0; // RESETCONNECTION / RESETCONNECTIONSKIPTRAN
                switch (type)
                {
                    // PRELOGIN is always answered with encryption not supported and MARS off,
                    // whatever the client asks for. SQL Server can negotiate TLS.
                    case 0x12: await SendAsync(PreLogin()); break;
                    case 0x10: if (!await LoginAsync(data)) return; break;
                    case 0x01:
                    {
                        var r = new TdsReader(data);
                        r.SkipAllHeaders();
                        await SendAsync(await ExecuteAsync(r.Rest(), new List<MySqlParameter>(), false, reset));
                        break;
                    }
                    case 0x03: await SendAsync(await RpcAsync(data, reset)); break;
                    // ATTENTION only gets a DONE with the attention bit, and nothing is cancelled.
                    // Each batch here has already run to completion before the next message is
                    // read, whereas SQL Server stops the request that is running.
                    case 0x06:
                    {
                        Program.Log($"[{id}] attention");
                        var b = new TdsBuffer();
                        b.Done(TdsConst.Done, TdsConst.DoneAttn, 0, 0);
                        await SendAsync(b);
                        break;
                    }
                    // Any other message type, such as bulk load or transaction manager requests,
                    // gets an error here, where SQL Server would process it.
                    default:
                    {
                        var b = new TdsBuffer();
                        b.Error(50000, 16, "The SQL Server stand-in does not take TDS messages of type 0x" + type.ToString("X2") + ".");
                        b.Done(TdsConst.Done, TdsConst.DoneError, 0, 0);
                        await SendAsync(b);
                        break;
                    }
                }
            }
        }
        catch (Exception e)
        {
            Program.Log($"[{id}] connection ended: {e.GetType().Name}: {e.Message}", true);
        }
        finally
        {
            db?.Dispose();
            tcp.Dispose();
        }
    }

    // ---- packets ----

    async Task<(byte, byte, byte[])> ReadMessageAsync()
    {
        var header = new byte[8];
        var body = new MemoryStream();
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            if (!await ReadExactAsync(header)) return (0, 0, null);
            if (first) { type = header[0]; status = header[1]; }
            int len = header[2] << 8 | header[3];
            var payload = new byte[len - 8];
            if (!await ReadExactAsync(payload)) return (0, 0, null);
            body.Write(payload, 0, payload.Length);
            if ((header[1] & 0x01) != 0) return (type, status, body.ToArray());
        }
    }

    async Task<bool> ReadExactAsync(byte[] buf)
    {
        for (int got = 0; got < buf.Length;)
        {
            int n = await net.ReadAsync(buf, got, buf.Length - got);
            if (n == 0) return false;
            got += n;
        }
        return true;
    }

    /// <summary>Sends one tabular-result message (type 0x04), split into packets.</summary>
    async Task SendAsync(TdsBuffer message)
    {
        byte[] data = message.ToArray();
        int chunk = packetSize - 8, off = 0;
        byte packetId = 1;
        var output = new MemoryStream();
        do
        {
            int n = Math.Min(chunk, data.Length - off);
            bool last = off + n >= data.Length;
            output.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x33, packetId++, 0 });
            output.Write(data, off, n);
            off += n;
        } while (off < data.Length);
        await net.WriteAsync(output.ToArray());
        await net.FlushAsync();
    }

    // ---- PRELOGIN / LOGIN7 ----

    static TdsBuffer PreLogin()
    {
        // Options: VERSION (6 bytes), ENCRYPTION (1 byte: 0x02 = not supported), INSTOPT, MARS (off)
        byte[][] values = { new byte[] { 11, 0, 0x08, 0x34, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[] { 0 } };
        byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
        var b = new TdsBuffer();
        int offset = tokens.Length * 5 + 1;
        for (int i = 0; i < tokens.Length; i++)
        {
            b.U8(tokens[i]); b.U8(offset >> 8); b.U8(offset); b.U8(0); b.U8(values[i].Length);
            offset += values[i].Length;
        }
        b.U8(0xFF);
        foreach (var v in values) b.Bytes(v);
        return b;
    }

    /// <summary>
    /// The password is never read and the user is only logged. Any login succeeds if the MariaDB
    /// database named by Initial Catalog opens, while SQL Server authenticates the login.
    /// </summary>
    async Task<bool> LoginAsync(byte[] data)
    {
        var r = new TdsReader(data, 4);
        uint tdsVersion = r.U32();
        int requested = (int)r.U32();
        string Field(int at) { var f = new TdsReader(data, at); int ib = f.U16(), cch = f.U16(); return new TdsReader(data, ib).Chars(cch); }
        database = Field(68);
        string user = Field(40);

        var reply = new TdsBuffer();
        try
        {
            db = new MySqlConnection(ConnectionString(mysqlBase, database));
            await db.OpenAsync();
        }
        catch (Exception e)
        {
            Program.Log($"[{id}] login of '{user}' to '{database}' failed: {e.Message}", true);
            reply.Error(4060, 14, $"Cannot open database \"{database}\" requested by the login. {e.Message}");
            reply.Done(TdsConst.Done, TdsConst.DoneError, 0, 0);
            await SendAsync(reply);
            return false;
        }
        Program.Log($"[{id}] login of '{user}' to '{database}', TDS version 0x{tdsVersion:X8}");

        int newSize = requested >= 512 && requested <= 32767 ? requested : 4096;
        reply.Token(TdsConst.LoginAck, b =>
        {
            b.U8(1); // SQL_TSQL
            b.U8((int)(tdsVersion >> 24)); b.U8((int)(tdsVersion >> 16)); b.U8((int)(tdsVersion >> 8)); b.U8((int)tdsVersion);
            b.BVarChar("Microsoft SQL Server");
            // Reports a fixed version of 11.0.2100 whatever MariaDB runs underneath, where SQL
            // Server reports its own build.
            b.U8(11); b.U8(0); b.U8(0x08); b.U8(0x34); // 11.0.2100
        });
        if (database != "") reply.EnvChange(1, database, "master");
        reply.Token(TdsConst.EnvChange, b => { b.U8(7); b.U8(5); b.Bytes(TdsConst.Collation); b.U8(0); });
        reply.EnvChange(4, newSize.ToString(), packetSize.ToString());
        reply.Done(TdsConst.Done, TdsConst.DoneFinal, 0, 0);
        await SendAsync(reply);
        packetSize = newSize;
        return true;
    }

    /// <summary>The MariaDB connection for one client: the base string plus the options the results rely on.</summary>
    public static string ConnectionString(string mysqlBase, string database)
    {
        var cs = new MySqlConnectionStringBuilder(mysqlBase)
        {
            Database = database,
            TreatTinyAsBoolean = true,   // TINYINT(1)/BOOLEAN -> bool -> bit
            ConvertZeroDateTime = true,  // DATETIME -> DateTime (zero dates -> NULL)
            AllowZeroDateTime = false,
            GuidFormat = MySqlGuidFormat.None, // CHAR(36) stays a string
            AllowUserVariables = true,
            Pooling = false,             // one MariaDB connection per TDS connection
        };
        return cs.ConnectionString;
    }

    // ---- requests ----

    async Task<TdsBuffer> RpcAsync(byte[] data, bool reset)
    {
        var r = new TdsReader(data);
        r.SkipAllHeaders();
        int nameLen = r.U16();
        string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Chars(nameLen);
        r.U16(); // option flags
        var values = new List<(string, object)>();
        try
        {
            while (!r.AtEnd && r.Peek() != 0x80 && r.Peek() != 0xFF && r.Peek() != 0xFE)
            {
                string name = r.Chars(r.U8());
                r.U8(); // status flags
                values.Add((name, r.TypedValue()));
            }
        }
        catch (NotSupportedException e)
        {
            return Failure(e.Message);
        }
        // Only sp_executesql is run, whether it comes by name or as procedure id 10. Any other
        // stored procedure gets an error, whereas SQL Server runs whatever procedure exists.
        if (!string.Equals(proc, "sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0 || !(values[0].Item2 is string stmt))
            return Failure($"Could not find stored procedure '{proc}' (the SQL Server stand-in runs sp_executesql only).");

        // @stmt, @params (declarations, not needed: MySqlConnector takes the values by name), values
        var pars = new List<MySqlParameter>();
        // The @params declarations are skipped and values bind by name alone, so the types
        // declared there are not applied to the values as SQL Server applies them.
        for (int i = 2; i < values.Count; i++)
            pars.Add(new MySqlParameter(values[i].Item1, values[i].Item2 ?? DBNull.Value));
        return await ExecuteAsync(stmt, pars, true, reset);
    }

    static TdsBuffer Failure(string message)
    {
        var b = new TdsBuffer();
        b.Error(50000, 16, message);
        b.U8(TdsConst.ReturnStatus); b.I32(-6);
        b.Done(TdsConst.DoneProc, TdsConst.DoneError, 0, 0);
        return b;
    }

    /// <summary>Runs a T-SQL batch (or sp_executesql statement) on MariaDB and encodes the results.</summary>
    async Task<TdsBuffer> ExecuteAsync(string tsql, List<MySqlParameter> pars, bool rpc, bool reset)
    {
        var b = new TdsBuffer();
        byte done = rpc ? TdsConst.DoneInProc : TdsConst.Done;
        bool failed = false;
        try
        {
            if (reset)
            {
                Program.Log($"[{id}] connection reset (pooled reuse)");
                await db.ResetConnectionAsync();
                if (database != "") await db.ChangeDatabaseAsync(database);
                b.Token(TdsConst.EnvChange, e => { e.U8(18); e.U8(0); e.U8(0); });
            }
            foreach (var st in Translator.Translate(tsql))
            {
                Program.Log($"[{id}] {st.Sql}");
                using var cmd = new MySqlCommand(st.Sql, db);
                foreach (var p in pars) cmd.Parameters.Add(p.Clone());
                using var rd = await cmd.ExecuteReaderAsync();
                do
                {
                    if (rd.FieldCount > 0) await WriteResultSetAsync(b, rd, done);
                    else if (!st.IsCall) b.Done(done, TdsConst.DoneMore | TdsConst.DoneCount, 0, rd.RecordsAffected);
                    // a CALL's closing OK result is not a result set: nothing is sent for it
                } while (await rd.NextResultAsync());
            }
        }
        catch (Exception e)
        {
            // MariaDB connection lost: end this TDS connection too, so that the client's pool drops it
            if (db == null || db.State != System.Data.ConnectionState.Open) throw;
            Program.Log($"[{id}] error: {e.Message}");
            b.Error(e is MySqlException me ? me.Number : e is TranslateException ? 102 : 50000, 16, e.Message);
            failed = true;
        }
        if (rpc) { b.U8(TdsConst.ReturnStatus); b.I32(failed ? -6 : 0); }
        b.Done(rpc ? TdsConst.DoneProc : TdsConst.Done, failed ? TdsConst.DoneError : TdsConst.DoneFinal, 0, 0);
        return b;
    }

    static async Task WriteResultSetAsync(TdsBuffer b, MySqlDataReader rd, byte done)
    {
        var schema = rd.GetColumnSchema();
        var cols = new TdsColumn[schema.Count];
        for (int i = 0; i < cols.Length; i++)
        {
            DbColumn s = schema[i];
            cols[i] = TdsColumn.For(s.ColumnName, s.DataType, s.ColumnSize, s.NumericPrecision, s.NumericScale);
        }
        b.U8(TdsConst.ColMetadata);
        b.U16(cols.Length);
        foreach (var c in cols) c.WriteMetadata(b);
        long rows = 0;
        while (await rd.ReadAsync())
        {
            b.U8(TdsConst.Row);
            for (int i = 0; i < cols.Length; i++) cols[i].WriteValue(b, rd.IsDBNull(i) ? null : rd.GetValue(i));
            rows++;
        }
        b.Done(done, TdsConst.DoneMore | TdsConst.DoneCount, 0xC1, rows);
    }
}
