// Stands in for SQL Server: turns the T-SQL that the site sends into MariaDB's form.
// Only the syntax changes: [names] -> `names`, N'..' -> '..', dbo. prefixes dropped, getdate()
// -> now(), isnull( -> ifnull(, "select top N ..." -> "select ... limit N" (inside an IN/ANY/ALL/SOME
// sub-query wrapped as a derived table, since MariaDB refuses LIMIT there). Table and column names
// are left as they are.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace ObraLio.SqlServerStandIn
{
	static class TSql
	{
		enum TokenKind { Word, Number, Str, Quoted, Space, Comment, Punct }

		sealed class Tok
		{
			public TokenKind Kind; public string Text;
			public Tok(TokenKind k, string t) { Kind = k; Text = t; }
			public bool Is(string word) => Kind == TokenKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
			public override string ToString() => Text;
		}

		static List<Tok> Lex(string s)
		{
			var list = new List<Tok>();
			int i = 0;
			while (i < s.Length)
			{
				char c = s[i];
				int start = i;
				if (char.IsWhiteSpace(c)) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; list.Add(new Tok(TokenKind.Space, s[start..i])); }
				else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; list.Add(new Tok(TokenKind.Comment, s[start..i])); }
				else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
				{
					int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
					i = e < 0 ? s.Length : e + 2;
					list.Add(new Tok(TokenKind.Comment, s[start..i]));
				}
				else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\''))
				{
					// T-SQL string: '' is a quote inside; N'..' is the same string in MariaDB.
					if (c != '\'') i++;
					var sb = new StringBuilder("'");
					i++;
					while (i < s.Length)
					{
						if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') { sb.Append("''"); i += 2; continue; } i++; break; }
						sb.Append(s[i++]);
					}
					list.Add(new Tok(TokenKind.Str, sb.Append('\'').ToString()));
				}
				else if (c == '[')
				{
					int e = s.IndexOf(']', i + 1);
					i = e < 0 ? s.Length : e + 1;
					list.Add(new Tok(TokenKind.Quoted, "`" + s[(start + 1)..(e < 0 ? s.Length : e)].Replace("`", "``") + "`"));
				}
				else if (c == '"' || c == '`')
				{
					int e = s.IndexOf(c, i + 1);
					i = e < 0 ? s.Length : e + 1;
					list.Add(new Tok(TokenKind.Quoted, "`" + s[(start + 1)..Math.Max(start + 1, i - 1)] + "`"));
				}
				else if (char.IsDigit(c)) { while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++; list.Add(new Tok(TokenKind.Number, s[start..i])); }
				else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#' || c == '$')
				{
					while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
					list.Add(new Tok(TokenKind.Word, s[start..i]));
				}
				else { i++; list.Add(new Tok(TokenKind.Punct, c.ToString())); }
			}
			return list;
		}

		static int NextSig(List<Tok> t, int i)
		{
			for (i++; i < t.Count; i++) if (t[i].Kind != TokenKind.Space && t[i].Kind != TokenKind.Comment) return i;
			return -1;
		}

		static int PrevSig(List<Tok> t, int i)
		{
			for (i--; i >= 0; i--) if (t[i].Kind != TokenKind.Space && t[i].Kind != TokenKind.Comment) return i;
			return -1;
		}

		/// <summary>T-SQL text in, MariaDB text out.</summary>
		public static string Translate(string sql)
		{
			var t = Lex(sql);

			// Names and functions.
			for (int i = 0; i < t.Count; i++)
			{
				int n = NextSig(t, i);
				bool isDbo = t[i].Is("dbo") || (t[i].Kind == TokenKind.Quoted && t[i].Text.Equals("`dbo`", StringComparison.OrdinalIgnoreCase));
				if (isDbo && n > 0 && t[n].Text == ".")
				{
					t[i].Text = ""; t[n].Text = ""; // dbo.t -> t, db.dbo.t -> db.t
					continue;
				}
				if (t[i].Kind == TokenKind.Word && n > 0 && t[n].Text == "(")
				{
					if (t[i].Is("getdate")) t[i].Text = "now";
					else if (t[i].Is("isnull")) t[i].Text = "ifnull";
				}
			}
			t.RemoveAll(x => x.Text.Length == 0);

			// select top N: processed from the last select to the first, so inner ones are done first.
			for (int i = t.Count - 1; i >= 0; i--)
			{
				if (!t[i].Is("select")) continue;
				int j = NextSig(t, i);
				if (j > 0 && (t[j].Is("distinct") || t[j].Is("all"))) j = NextSig(t, j);
				if (j < 0 || !t[j].Is("top")) continue;
				int k = NextSig(t, j), kEnd;
				string count;
				if (k > 0 && t[k].Kind == TokenKind.Number) { count = t[k].Text; kEnd = k; }
				else if (k > 0 && t[k].Text == "(")
				{
					int a = NextSig(t, k), b = a > 0 ? NextSig(t, a) : -1;
					if (a < 0 || b < 0 || t[b].Text != ")") continue; // top (expression): left for MariaDB to refuse
					count = t[a].Text; kEnd = b;
				}
				else continue;
				for (int x = j; x <= kEnd; x++) t[x].Text = "";

				// End of this select: the ')' that closes the bracket it sits in, or ';', or the end.
				int depth = 0, end = t.Count;
				for (int x = i + 1; x < t.Count; x++)
				{
					if (t[x].Text == "(") depth++;
					else if (t[x].Text == ")") { if (depth == 0) { end = x; break; } depth--; }
					else if (t[x].Text == ";" && depth == 0) { end = x; break; }
				}
				int open = PrevSig(t, i);
				int before = open > 0 ? PrevSig(t, open) : -1;
				bool wrap = end < t.Count && t[end].Text == ")" && open >= 0 && t[open].Text == "(" && before >= 0 &&
					(t[before].Is("in") || t[before].Is("any") || t[before].Is("all") || t[before].Is("some"));
				// LIMIT goes after the select's last word, before any comment that ends it.
				int at = end;
				while (at - 1 > i && (t[at - 1].Kind == TokenKind.Space || t[at - 1].Kind == TokenKind.Comment)) at--;
				if (wrap)
				{
					t.Insert(at, new Tok(TokenKind.Word, " limit " + count + ") as _top" + i));
					t.Insert(i, new Tok(TokenKind.Word, "select * from ("));
				}
				else
					t.Insert(at, new Tok(TokenKind.Word, " limit " + count));
			}

			var sb = new StringBuilder();
			foreach (var x in t) sb.Append(x.Text);
			return sb.ToString();
		}

		/// <summary>A procedure's parameter list (mysql.proc.param_list) cut at its top-level commas.</summary>
		public static List<string> SplitParameterList(string list)
		{
			var parts = new List<string>();
			var sb = new StringBuilder();
			int depth = 0;
			foreach (var t in Lex(list))
			{
				if (t.Kind == TokenKind.Comment) continue;
				if (t.Text == "(") depth++;
				else if (t.Text == ")") depth--;
				else if (t.Text == "," && depth == 0) { parts.Add(sb.ToString().Trim()); sb.Clear(); continue; }
				sb.Append(t.Kind == TokenKind.Space ? " " : t.Text);
			}
			if (sb.ToString().Trim().Length > 0) parts.Add(sb.ToString().Trim());
			return parts;
		}

		static readonly Regex BackupRestore = new Regex(
			@"^\s*(?<kind>backup|restore)\s+database\s+(?<db>\[[^\]]+\]|`[^`]+`|@\w+|[^\s;]+)\s+(?<dir>to|from)\s+disk\s*=\s*" +
			@"(?:N?'(?<path>(?:[^']|'')*)'|(?<pvar>@\w+))[^;]*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		/// <summary>
		/// BACKUP DATABASE db TO DISK = 'path' (kind "backup") or RESTORE DATABASE db FROM DISK =
		/// 'path' (kind "restore"); db and path may be @variables, looked up with var.
		/// </summary>
		public static bool IsBackupOrRestore(string sql, Func<string, string> var, out string kind, out string db, out string path)
		{
			kind = db = path = null;
			var m = BackupRestore.Match(sql);
			if (!m.Success) return false;
			kind = m.Groups["kind"].Value.ToLowerInvariant();
			if ((kind == "backup") != m.Groups["dir"].Value.Equals("to", StringComparison.OrdinalIgnoreCase)) return false;
			db = m.Groups["db"].Value;
			db = db.StartsWith("@") ? var(db) : db.Trim('[', ']', '`');
			path = m.Groups["pvar"].Success ? var(m.Groups["pvar"].Value) : m.Groups["path"].Value.Replace("''", "'");
			return db != null && path != null;
		}
	}
}
