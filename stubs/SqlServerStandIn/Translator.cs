// Stand-in for Microsoft SQL Server, used because SQL Server cannot run on these machines.
//
// Turns the T-SQL that the service sends into MariaDB SQL. Only the forms that the code sends
// are handled (UBDService/):
//   exec name arg,arg,...           -> CALL name(arg,...)     UBServiceUtility.cs, FMServiceUtility.cs, FWGServiceUtility.cs
//   name arg,...  (no exec, first statement of the batch)     UBServiceUtility.cs (ubp2_setPushSharpRead, ubp2_setPushNotifyClient)
//   exec name'arg'  (no space before the first argument)      FWGServiceUtility.cs (FWG_getUserRegisterInfo)
//   bare word arguments: exec FM_getProductVersion FMAndroid   FMServiceUtility.cs; also any unquoted non-number
//                        that UBServiceUtility.cs concatenates (userid, action, ...) -> quoted as a string, as
//                        SQL Server does; NULL stays NULL; an empty argument (1,,2) is a syntax error, as in SQL Server
//   [brackets] -> `backquotes`; [dbo]. and dbo. prefixes dropped  DBinfo.cs, UBServiceUtility.cs, FMServiceUtility.cs
//   select [dbo].ubf_verifyUserInfo (...) AS PK_UserID          UBServiceUtility.cs (space before '(' dropped)
//   a.password=dbo.MD5('...')  -> MariaDB's MD5()                FMServiceUtility.cs
//   SELECT TOP n ... -> SELECT ... LIMIT n                      DBinfo.cs
//   getUTCDate() -> UTC_TIMESTAMP(), SCOPE_IDENTITY() -> LAST_INSERT_ID()   DBinfo.cs
//   statements separated by ';' run one after another           DBinfo.cs (INSERT ...; SELECT SCOPE_IDENTITY();)
//   N'..' -> '..'                                               (prefix accepted wherever a literal stands)
//   @name parameters pass through (also as exec arguments); Session binds them as MySqlConnector
//                        parameters.  DBinfo.cs, UBServiceUtility.cs
//   plain selects (XDB, unitinfo/userinfo/Fleet) pass through   DBUtility.cs, FMServiceUtility.cs
// String literals keep their T-SQL meaning: '' stays as it is; a backslash is doubled, because
// MariaDB reads backslash escapes in literals and SQL Server does not.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

sealed class TranslateException : Exception
{
    public TranslateException(string message) : base(message) { }
}

static class Translator
{
    public sealed class Statement { public string Sql; public bool IsCall; }

    enum K { Word, Ident, Str, Num, Space, Sym }
    sealed class Tok { public K Kind; public string Text; public Tok(K k, string t) { Kind = k; Text = t; } }

    // A first word that starts a statement; any other first word of a batch names a procedure.
    static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        "select", "insert", "update", "delete", "with", "set", "call", "declare", "begin", "if",
        "create", "alter", "drop", "truncate", "use", "commit", "rollback", "show", "values"
    };

    public static List<Statement> Translate(string tsql)
    {
        var result = new List<Statement>();
        var current = new List<Tok>();
        foreach (var t in Lex(tsql).Append(new Tok(K.Sym, ";")))
        {
            if (t.Kind == K.Sym && t.Text == ";")
            {
                var st = Convert(current, result.Count == 0);
                if (st != null) result.Add(st);
                current = new List<Tok>();
            }
            else current.Add(t);
        }
        return result;
    }

    static List<Tok> Lex(string s)
    {
        var list = new List<Tok>();
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i];
            int start = i;
            if (char.IsWhiteSpace(c))
            {
                while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                list.Add(new Tok(K.Space, s.Substring(start, i - start)));
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\''))
            {
                i += c == '\'' ? 1 : 2;
                var sb = new StringBuilder("'");
                while (true)
                {
                    if (i >= s.Length) throw new TranslateException("Unclosed quotation mark after the character string '" + sb.ToString(1, sb.Length - 1) + "'.");
                    char d = s[i++];
                    if (d == '\'')
                    {
                        if (i < s.Length && s[i] == '\'') { sb.Append("''"); i++; continue; }
                        break;
                    }
                    if (d == '\\') sb.Append('\\');
                    sb.Append(d);
                }
                list.Add(new Tok(K.Str, sb.Append('\'').ToString()));
            }
            else if (c == '[')
            {
                var sb = new StringBuilder();
                i++;
                while (true)
                {
                    if (i >= s.Length) throw new TranslateException("Unclosed quotation mark after the character string '" + sb + "'.");
                    char d = s[i++];
                    if (d == ']')
                    {
                        if (i < s.Length && s[i] == ']') { sb.Append(']'); i++; continue; }
                        break;
                    }
                    sb.Append(d);
                }
                list.Add(new Tok(K.Ident, sb.ToString()));
            }
            else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
            {
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || "_@#$".IndexOf(s[i]) >= 0)) i++;
                list.Add(new Tok(K.Word, s.Substring(start, i - start)));
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
            {
                while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < s.Length && (s[i] == 'e' || s[i] == 'E'))
                {
                    i++;
                    if (i < s.Length && (s[i] == '+' || s[i] == '-')) i++;
                    while (i < s.Length && char.IsDigit(s[i])) i++;
                }
                list.Add(new Tok(K.Num, s.Substring(start, i - start)));
            }
            else { i++; list.Add(new Tok(K.Sym, c.ToString())); }
        }
        return list;
    }

    static bool IsName(Tok t) => t.Kind == K.Word || t.Kind == K.Ident;
    static bool Is(Tok t, string word) => IsName(t) && string.Equals(t.Text, word, StringComparison.OrdinalIgnoreCase);

    static Statement Convert(List<Tok> t, bool firstInBatch)
    {
        for (int i = 0; i < t.Count; i++)
        {
            // [dbo].name / dbo.name -> name; "name (" right after such a prefix -> "name("
            if (Is(t[i], "dbo") && i + 2 < t.Count && t[i + 1].Kind == K.Sym && t[i + 1].Text == "." && IsName(t[i + 2]))
            {
                t.RemoveRange(i, 2);
                if (i + 2 < t.Count && t[i + 1].Kind == K.Space && t[i + 2].Text == "(") t.RemoveAt(i + 1);
            }
            bool call = i + 1 < t.Count && t[i].Kind == K.Word && t[i + 1].Text == "(";
            if (call && Is(t[i], "getUTCDate")) t[i] = new Tok(K.Word, "UTC_TIMESTAMP");
            if (call && Is(t[i], "SCOPE_IDENTITY")) t[i] = new Tok(K.Word, "LAST_INSERT_ID");
        }
        Trim(t);
        if (t.Count == 0) return null;

        if (Is(t[0], "exec") || Is(t[0], "execute")) return Call(t.Skip(1).ToList());
        if (firstInBatch && (t[0].Kind == K.Ident || (t[0].Kind == K.Word && !Keywords.Contains(t[0].Text)))) return Call(t);

        string limit = "";
        if (Is(t[0], "select"))
        {
            // SELECT TOP n cols ... -> SELECT cols ... LIMIT n
            int j = Next(t, 0), k = j < 0 ? -1 : Next(t, j);
            if (j > 0 && Is(t[j], "top") && k > 0 && t[k].Kind == K.Num)
            {
                limit = " LIMIT " + t[k].Text;
                t.RemoveRange(1, k);
                t.Insert(1, new Tok(K.Space, " "));
            }
        }
        return new Statement { Sql = Render(t) + limit, IsCall = false };
    }

    /// <summary>name arg,arg,... -> CALL name(arg,arg,...)</summary>
    static Statement Call(List<Tok> t)
    {
        Trim(t);
        int i = 0;
        while (i < t.Count && (IsName(t[i]) || t[i].Text == ".")) i++;
        if (i == 0) throw new TranslateException("Incorrect syntax near 'exec'.");
        string name = Render(t.Take(i));

        var args = new List<string>();
        var rest = t.Skip(i).ToList();
        Trim(rest);
        if (rest.Count > 0)
        {
            var arg = new List<Tok>();
            int depth = 0;
            foreach (var tok in rest.Append(new Tok(K.Sym, ",")))
            {
                if (tok.Text == "(") depth++;
                if (tok.Text == ")") depth--;
                if (tok.Kind == K.Sym && tok.Text == "," && depth == 0)
                {
                    Trim(arg);
                    if (arg.Count == 0) throw new TranslateException("Incorrect syntax near ','.");
                    args.Add(Argument(arg));
                    arg = new List<Tok>();
                }
                else arg.Add(tok);
            }
        }
        return new Statement { Sql = "CALL " + name + "(" + string.Join(",", args) + ")", IsCall = true };
    }

    static string Argument(List<Tok> a)
    {
        if (a.Count == 1 && a[0].Kind == K.Word && !a[0].Text.StartsWith("@"))
            return Is(a[0], "NULL") ? "NULL" : "'" + a[0].Text + "'"; // bare word: a string, as in T-SQL
        return Render(a);
    }

    static int Next(List<Tok> t, int i)
    {
        for (i++; i < t.Count; i++) if (t[i].Kind != K.Space) return i;
        return -1;
    }

    static void Trim(List<Tok> t)
    {
        while (t.Count > 0 && t[0].Kind == K.Space) t.RemoveAt(0);
        while (t.Count > 0 && t[t.Count - 1].Kind == K.Space) t.RemoveAt(t.Count - 1);
    }

    static string Render(IEnumerable<Tok> t) =>
        string.Concat(t.Select(x => x.Kind == K.Ident ? "`" + x.Text.Replace("`", "``") + "`" : x.Text));
}
