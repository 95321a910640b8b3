// Stand-in for Microsoft SQL Server, used because SQL Server cannot run on these machines.
//
// TDS wire format helpers, written from the public MS-TDS specification: a token buffer for
// what the server sends (LOGINACK, ENVCHANGE, ERROR, COLMETADATA, ROW, DONE...), the column
// types the results use, and a reader for what the client sends (LOGIN7, RPC parameters).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

static class TdsConst
{
    // Token types (MS-TDS 2.2.7)
    public const byte ColMetadata = 0x81, Row = 0xD1, Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    public const byte EnvChange = 0xE3, Error = 0xAA, LoginAck = 0xAD, ReturnStatus = 0x79;
    // DONE status bits
    public const int DoneFinal = 0x00, DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    // Data types (MS-TDS 2.2.5.4)
    public const byte IntN = 0x26, BitN = 0x68, FltN = 0x6D, DateTimeN = 0x6F, DecimalN = 0x6A, NumericN = 0x6C;
    public const byte NVarChar = 0xE7, NChar = 0xEF;
    // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, ignore case/kana/width, sort id 52
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    public static readonly System.DateTime BaseDate = new System.DateTime(1900, 1, 1);
}

/// <summary>Little-endian byte buffer for a server response (one TDS message).</summary>
sealed class TdsBuffer
{
    readonly MemoryStream ms = new MemoryStream();
    public int Length => (int)ms.Length;
    public byte[] ToArray() => ms.ToArray();
    public void U8(int v) => ms.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void U32(uint v) { U16((int)(v & 0xFFFF)); U16((int)(v >> 16)); }
    public void I32(int v) => U32((uint)v);
    public void U64(ulong v) { U32((uint)v); U32((uint)(v >> 32)); }
    public void Bytes(byte[] b) => ms.Write(b, 0, b.Length);
    public void BVarChar(string s) { if (s.Length > 255) s = s.Substring(0, 255); U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { if (s.Length > 65535) s = s.Substring(0, 65535); U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    /// <summary>A token whose body is preceded by a USHORT length.</summary>
    public void Token(byte type, Action<TdsBuffer> body)
    {
        var b = new TdsBuffer();
        body(b);
        U8(type); U16(b.Length); Bytes(b.ToArray());
    }

    public void Done(byte token, int status, int curCmd, long count)
    {
        U8(token); U16(status); U16(curCmd); U64((ulong)Math.Max(0, count));
    }

    public void EnvChange(int type, string newValue, string oldValue) =>
        Token(TdsConst.EnvChange, b => { b.U8(type); b.BVarChar(newValue); b.BVarChar(oldValue); });

    public void Error(int number, int cls, string message) =>
        Token(TdsConst.Error, b =>
        {
            b.I32(number); b.U8(1); b.U8(cls); b.UsVarChar(message);
            b.BVarChar("SqlServerStandIn"); b.BVarChar(""); b.I32(1);
        });
}

/// <summary>One result column as sent in COLMETADATA, with the value encoding for ROW.</summary>
sealed class TdsColumn
{
    public string Name;
    public byte Type;      // IntN, BitN, FltN, DateTimeN, DecimalN or NVarChar
    public int Size;       // bytes (IntN/FltN/DateTimeN), max bytes for NVarChar
    public bool Plp;       // NVARCHAR(max)
    public byte Precision, Scale;

    /// <summary>Picks the SQL Server type for a MariaDB column as MySqlConnector reports it.</summary>
    public static TdsColumn For(string name, Type t, int? columnSize, int? precision, int? scale)
    {
        var c = new TdsColumn { Name = name ?? "" };
        if (t == typeof(bool)) { c.Type = TdsConst.BitN; c.Size = 1; }
        else if (t == typeof(byte)) { c.Type = TdsConst.IntN; c.Size = 1; }
        else if (t == typeof(sbyte) || t == typeof(short)) { c.Type = TdsConst.IntN; c.Size = 2; }
        else if (t == typeof(ushort) || t == typeof(int)) { c.Type = TdsConst.IntN; c.Size = 4; }
        else if (t == typeof(uint) || t == typeof(long)) { c.Type = TdsConst.IntN; c.Size = 8; }
        else if (t == typeof(float)) { c.Type = TdsConst.FltN; c.Size = 4; }
        else if (t == typeof(double)) { c.Type = TdsConst.FltN; c.Size = 8; }
        else if (t == typeof(System.DateTime)) { c.Type = TdsConst.DateTimeN; c.Size = 8; }
        else if (t == typeof(decimal) || t == typeof(ulong))
        {
            c.Type = TdsConst.DecimalN; c.Size = 17;
            int p = t == typeof(ulong) ? 20 : Math.Clamp(precision ?? 38, 1, 38);
            c.Precision = (byte)p;
            c.Scale = (byte)Math.Clamp(t == typeof(ulong) ? 0 : scale ?? 0, 0, p);
        }
        else
        {
            c.Type = TdsConst.NVarChar;
            int n = t == typeof(string) ? columnSize ?? 0 : 0;
            if (n > 0 && n <= 4000) c.Size = n * 2; else c.Plp = true;
        }
        return c;
    }

    public void WriteMetadata(TdsBuffer b)
    {
        b.U32(0);          // UserType
        b.U16(0x0009);     // fNullable, updateable unknown
        b.U8(Type);
        if (Type == TdsConst.NVarChar) { b.U16(Plp ? 0xFFFF : Size); b.Bytes(TdsConst.Collation); }
        else b.U8(Size);
        if (Type == TdsConst.DecimalN) { b.U8(Precision); b.U8(Scale); }
        b.BVarChar(Name);
    }

    public void WriteValue(TdsBuffer b, object v)
    {
        if (v is System.DateTime d0 && d0.Year < 1753) v = null; // MariaDB zero dates: no SQL datetime
        if (Type == TdsConst.NVarChar)
        {
            string s = v == null ? null : v is byte[] raw ? Encoding.UTF8.GetString(raw) : Convert.ToString(v, CultureInfo.InvariantCulture);
            byte[] data = s == null ? null : Encoding.Unicode.GetBytes(s);
            if (Plp)
            {
                if (data == null) { b.U64(ulong.MaxValue); return; }
                b.U64((ulong)data.Length);
                if (data.Length > 0) { b.U32((uint)data.Length); b.Bytes(data); }
                b.U32(0);
            }
            else if (data == null) b.U16(0xFFFF);
            else { b.U16(data.Length); b.Bytes(data); }
            return;
        }
        if (v == null) { b.U8(0); return; }
        switch (Type)
        {
            case TdsConst.BitN:
                b.U8(1); b.U8(Convert.ToBoolean(v) ? 1 : 0); break;
            case TdsConst.IntN:
                b.U8(Size);
                long l = Convert.ToInt64(v);
                for (int i = 0; i < Size; i++) b.U8((int)(l >> (8 * i)));
                break;
            case TdsConst.FltN:
                b.U8(Size);
                b.Bytes(Size == 4 ? BitConverter.GetBytes(Convert.ToSingle(v)) : BitConverter.GetBytes(Convert.ToDouble(v)));
                break;
            case TdsConst.DateTimeN:
                b.U8(8);
                var (days, ticks) = ToSqlDateTime((System.DateTime)v);
                b.I32(days); b.U32(ticks);
                break;
            case TdsConst.DecimalN:
                decimal m = Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                string digits = Math.Abs(m).ToString("F" + Scale, CultureInfo.InvariantCulture).Replace(".", "");
                byte[] mag = BigInteger.Parse(digits, CultureInfo.InvariantCulture).ToByteArray(isUnsigned: true);
                b.U8(17); b.U8(m < 0 ? 0 : 1);
                for (int i = 0; i < 16; i++) b.U8(i < mag.Length ? mag[i] : 0);
                break;
        }
    }

    /// <summary>SQL datetime: days since 1900-01-01 and 1/300 seconds since midnight.</summary>
    public static (int, uint) ToSqlDateTime(System.DateTime d)
    {
        int days = (int)(d.Date - TdsConst.BaseDate).TotalDays;
        long t = (long)(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond + 0.5);
        if (t >= 300L * 86400) { t = 0; days++; }
        return (days, (uint)t);
    }

    public static System.DateTime FromSqlDateTime(int days, uint t) =>
        TdsConst.BaseDate.AddDays(days).AddTicks((long)(t / 0.3 + 0.5) * TimeSpan.TicksPerMillisecond);
}

/// <summary>Reads what the client sends: LOGIN7 fields, SQL batch text and RPC parameters.</summary>
sealed class TdsReader
{
    readonly byte[] d;
    public int Pos;
    public TdsReader(byte[] data, int pos = 0) { d = data; Pos = pos; }
    public bool AtEnd => Pos >= d.Length;
    public byte Peek() => d[Pos];
    public byte U8() => d[Pos++];
    public int U16() { int v = d[Pos] | d[Pos + 1] << 8; Pos += 2; return v; }
    public uint U32() { uint v = BitConverter.ToUInt32(d, Pos); Pos += 4; return v; }
    public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(d, Pos, b, 0, n); Pos += n; return b; }
    public string Chars(int n) { string s = Encoding.Unicode.GetString(d, Pos, n * 2); Pos += n * 2; return s; }
    public string Rest() => Encoding.Unicode.GetString(d, Pos, d.Length - Pos);

    /// <summary>ALL_HEADERS (TDS 7.2+) in front of SQL batch and RPC requests: skipped.</summary>
    public void SkipAllHeaders() { int start = Pos; uint total = U32(); Pos = start + (int)total; }

    /// <summary>Reads TYPE_INFO and the value after it (one RPC parameter value).</summary>
    public object TypedValue()
    {
        byte t = U8();
        switch (t)
        {
            case TdsConst.IntN: case TdsConst.BitN: case TdsConst.FltN: case TdsConst.DateTimeN:
            case TdsConst.DecimalN: case TdsConst.NumericN:
            {
                U8(); // max length
                int scale = 0;
                if (t == TdsConst.DecimalN || t == TdsConst.NumericN) { U8(); scale = U8(); }
                int len = U8();
                if (len == 0) return null;
                byte[] v = Bytes(len);
                switch (t)
                {
                    case TdsConst.BitN: return v[0] != 0;
                    case TdsConst.IntN:
                        return len == 1 ? v[0] : len == 2 ? BitConverter.ToInt16(v, 0) : len == 4 ? BitConverter.ToInt32(v, 0) : (object)BitConverter.ToInt64(v, 0);
                    case TdsConst.FltN: return len == 4 ? BitConverter.ToSingle(v, 0) : (object)BitConverter.ToDouble(v, 0);
                    case TdsConst.DateTimeN: return TdsColumn.FromSqlDateTime(BitConverter.ToInt32(v, 0), BitConverter.ToUInt32(v, 4));
                    default: // DECIMALN / NUMERICN: sign byte, then the magnitude little-endian
                        var mag = new BigInteger(new ReadOnlySpan<byte>(v, 1, len - 1), isUnsigned: true);
                        decimal dv = (decimal)mag / (decimal)BigInteger.Pow(10, scale);
                        return v[0] == 0 ? -dv : dv;
                }
            }
            case TdsConst.NVarChar: case TdsConst.NChar:
            {
                int max = U16();
                Bytes(5); // collation
                byte[] data;
                if (max == 0xFFFF) data = Plp();
                else { int len = U16(); data = len == 0xFFFF ? null : Bytes(len); }
                return data == null ? null : Encoding.Unicode.GetString(data);
            }
            // Only integer, bit, float, datetime, decimal, numeric and Unicode string parameters
            // are read here. SQL Server also accepts other types such as varchar and varbinary,
            // which this stub rejects with NotSupportedException.
            default:
                throw new NotSupportedException("The SQL Server stand-in does not take parameters of TDS type 0x" + t.ToString("X2") + ".");
        }
    }

    byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(Bytes(8), 0);
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (uint n = U32(); n != 0; n = U32()) ms.Write(Bytes((int)n), 0, (int)n);
        return ms.ToArray();
    }
}
