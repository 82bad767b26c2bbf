// Stands in for SQL Server: one client connection. Logs in to MariaDB with the login's user,
// password and database, then hands each SQL batch and procedure call on to MariaDB and sends
// MariaDB's rows, output values and errors back as TDS tokens. It keeps no data of its own.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using MySqlConnector;

namespace ObraLio.SqlServerStandIn
{
	/// <summary>
	/// Unlike SQL Server, it runs no query itself: each client login gets its own MariaDB
	/// connection, and MariaDB's error numbers, column types and messages are what the client sees,
	/// carried in SQL Server's token form.
	/// </summary>
	sealed class Session
	{
		const string ServerName = "ObraLioStandIn";
		readonly TcpClient _tcp;
		readonly Options _opt;
		readonly PacketStream _ps;
		readonly int _id;
		MySqlConnection _db;
		string _user, _password, _loginDb;
		readonly Channel<Message> _inbox = Channel.CreateUnbounded<Message>();
		volatile CancellationTokenSource _running;

		public Session(TcpClient tcp, Options opt, int id)
		{
			_tcp = tcp; _opt = opt; _id = id;
			_tcp.NoDelay = true;
			_ps = new PacketStream(tcp.GetStream());
		}

		void Log(string s) { if (_opt.Verbose) Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " [" + _id + "] " + s); }

		public async Task Run()
		{
			try
			{
				var m = await _ps.ReadMessage();
				if (m != null && m.Type == PacketType.PreLogin)
				{
					await _ps.WriteMessage(PacketType.Reply, PreLoginResponse());
					m = await _ps.ReadMessage();
				}
				if (m == null || m.Type != PacketType.Login7) return;
				if (!await Login(m.Data)) return;

				_ = Task.Run(ReadLoop);
				var attnAck = new TokenWriter();
				attnAck.Done(TokenWriter.DONE, TokenWriter.DoneAttn, 0, 0);
				bool acked = false;
				while (await _inbox.Reader.WaitToReadAsync())
				{
					while (_inbox.Reader.TryRead(out var msg))
					{
						if (msg.Type == PacketType.Attention)
						{
							// Attention ack: a DONE with the ATTN bit (unless the cancelled request already got it).
							if (!acked) await _ps.WriteMessage(PacketType.Reply, attnAck.ToArray());
							acked = false;
							continue;
						}
						var cts = new CancellationTokenSource();
						_running = cts;
						byte[] reply;
						try { reply = await Handle(msg, cts.Token); }
						finally { _running = null; }
						if (cts.IsCancellationRequested)
						{
							// Cancelled by an attention: the request's answer is only the ack.
							reply = attnAck.ToArray();
							acked = true;
						}
						await _ps.WriteMessage(PacketType.Reply, reply);
					}
				}
			}
			catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
			{
				Log("connection closed: " + ex.Message);
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("[" + _id + "] " + ex);
			}
			finally
			{
				_inbox.Writer.TryComplete();
				try { _db?.Dispose(); } catch { }
				_tcp.Dispose();
			}
		}

		/// <summary>Reads client messages while a request runs, so that an attention can cancel it.</summary>
		async Task ReadLoop()
		{
			try
			{
				while (true)
				{
					var m = await _ps.ReadMessage();
					if (m == null) break;
					if (m.Type == PacketType.Attention)
					{
						Log("attention");
						try { _running?.Cancel(); } catch { }
					}
					await _inbox.Writer.WriteAsync(m);
				}
			}
			catch (Exception ex) { Log("read: " + ex.Message); }
			// The client has gone: stop what it asked for.
			try { _running?.Cancel(); } catch { }
			_inbox.Writer.TryComplete();
		}

		// ---------------------------------------------------------------- login

		static byte[] PreLoginResponse()
		{
			// Options: VERSION, ENCRYPTION (ENCRYPT_NOT_SUP: no TLS at all), INSTOPT, THREADID, MARS (off).
			var opts = new (byte token, byte[] data)[]
			{
				(0x00, new byte[] { 16, 0, 0x03, 0xE8, 0, 0 }),
				(0x01, new byte[] { 0x02 }),
				(0x02, new byte[] { 0x00 }),
				(0x03, new byte[0]),
				(0x04, new byte[] { 0x00 }),
			};
			var head = new MemoryStream();
			var body = new MemoryStream();
			int offset = opts.Length * 5 + 1;
			foreach (var (token, data) in opts)
			{
				int at = offset + (int)body.Length;
				head.WriteByte(token);
				head.WriteByte((byte)(at >> 8)); head.WriteByte((byte)at);
				head.WriteByte((byte)(data.Length >> 8)); head.WriteByte((byte)data.Length);
				body.Write(data, 0, data.Length);
			}
			head.WriteByte(0xFF);
			body.WriteTo(head);
			return head.ToArray();
		}

		/// <summary>
		/// Only the SQL login's name, password and database are used, as MariaDB's; SQL Server also
		/// accepts integrated Windows login, which is not read here.
		/// </summary>
		async Task<bool> Login(byte[] d)
		{
			var r = new TdsReader(d);
			r.Pos = 8;
			int packetSize = r.Int();
			string Field(int at, bool password = false)
			{
				int off = BitConverter.ToUInt16(d, at), len = BitConverter.ToUInt16(d, at + 2);
				var b = new byte[len * 2];
				Buffer.BlockCopy(d, off, b, 0, b.Length);
				if (password)
					for (int i = 0; i < b.Length; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)(((x & 0x0F) << 4) | (x >> 4)); }
				return Encoding.Unicode.GetString(b);
			}
			_user = Field(40);
			_password = Field(44, true);
			_loginDb = Field(68);
			string app = Field(48);
			if (packetSize >= 512 && packetSize <= 32767) _ps.PacketSize = packetSize;

			var w = new TokenWriter();
			try
			{
				_db = new MySqlConnection(_opt.MariaDbConnectionString(_user, _password, _loginDb));
				await _db.OpenAsync();
				await InitSession();
				if (string.IsNullOrEmpty(_loginDb)) _loginDb = _db.Database ?? "";
			}
			catch (MySqlException ex)
			{
				Console.Error.WriteLine("[" + _id + "] login of '" + _user + "' to '" + _loginDb + "' refused: " + ex.Message);
				// The error number is SQL Server's 18456, but MariaDB's reason is added to the
				// message; SQL Server tells the client only that the login failed.
				w.Message(TokenWriter.ERROR, 18456, 1, 14, "Login failed for user '" + _user + "'. " + ex.Message, ServerName, "");
				w.Done(TokenWriter.DONE, TokenWriter.DoneError, 0, 0);
				await _ps.WriteMessage(PacketType.Reply, w.ToArray());
				return false;
			}
			Log("login " + _user + " db=" + _loginDb + " app=" + app + " packet=" + _ps.PacketSize);

			w.EnvChange(1, _loginDb, "master");
			w.Message(TokenWriter.INFO, 5701, 2, 0, "Changed database context to '" + _loginDb + "'.", ServerName, "");
			w.EnvChangeBytes(7, SqlType.DefaultCollation, new byte[0]);
			w.EnvChange(2, "us_english", "");
			w.Sized(TokenWriter.LOGINACK, x =>
			{
				x.Byte(1);                                  // SQL_TSQL
				x.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
				x.BVarChar("Microsoft SQL Server");
				x.Bytes(new byte[] { 16, 0, 0x03, 0xE8 });  // 16.0.1000
			});
			w.EnvChange(4, _ps.PacketSize.ToString(), "4096");
			w.Done(TokenWriter.DONE, TokenWriter.DoneFinal, 0, 0);
			await _ps.WriteMessage(PacketType.Reply, w.ToArray());
			return true;
		}

		/// <summary>T-SQL reads a backslash in a string as itself.</summary>
		async Task InitSession()
		{
			using var cmd = new MySqlCommand("SET SESSION sql_mode = CONCAT(@@SESSION.sql_mode, ',NO_BACKSLASH_ESCAPES')", _db);
			await cmd.ExecuteNonQueryAsync();
		}

		// ---------------------------------------------------------------- requests

		async Task<byte[]> Handle(Message m, CancellationToken ct)
		{
			var w = new TokenWriter();
			try
			{
				// MariaDB went away (restarted, idle timeout): log in again.
				if (_db.State != System.Data.ConnectionState.Open) await Reconnect();
				if (m.ResetConnection) await ResetConnection(w);
				switch (m.Type)
				{
					case PacketType.SqlBatch:
					{
						var r = new TdsReader(m.Data);
						r.SkipAllHeaders();
						string sql = Encoding.Unicode.GetString(m.Data, r.Pos, m.Data.Length - r.Pos);
						await Batch(w, sql, ct);
						break;
					}
					case PacketType.Rpc:
						await Rpc(w, new TdsReader(m.Data), ct);
						break;
					// Only SQL batches and RPC calls are served; other packet types that SQL
					// Server takes, such as bulk load or transaction manager requests, get error
					// 50000.
					default:
						w.Message(TokenWriter.ERROR, 50000, 1, 16, "The SQL Server stand-in does not handle TDS packet type 0x" + m.Type.ToString("X2") + ".", ServerName, "");
						w.Done(TokenWriter.DONE, TokenWriter.DoneError, 0, 0);
						break;
				}
			}
			catch (MySqlException ex)
			{
				Error(w, ex);
				w.Done(TokenWriter.DONE, TokenWriter.DoneError, 0, 0);
			}
			catch (Exception ex) when (!(ex is IOException))
			{
				// Anything the stand-in itself could not do (a bad request, an unknown type).
				Console.Error.WriteLine("[" + _id + "] " + ex);
				w.Message(TokenWriter.ERROR, 50000, 1, 16, ex.Message, ServerName, "");
				w.Done(TokenWriter.DONE, TokenWriter.DoneError, 0, 0);
			}
			return w.ToArray();
		}

		/// <summary>
		/// This starts a new MariaDB session: the old session's user variables, temporary tables
		/// and open transaction are gone while the client keeps its connection, unlike SQL Server,
		/// where such state lasts as long as the client's connection.
		/// </summary>
		async Task Reconnect()
		{
			Log("reconnecting to MariaDB");
			await _db.CloseAsync();
			await _db.OpenAsync();
			await InitSession();
		}

		/// <summary>A connection taken again from SqlClient's pool: back to the login database.</summary>
		async Task ResetConnection(TokenWriter w)
		{
			try
			{
				await _db.ResetConnectionAsync();
				await InitSession();
				// Always: the database may have been dropped and created again (db-start --reload).
				if (!string.IsNullOrEmpty(_loginDb)) await _db.ChangeDatabaseAsync(_loginDb);
			}
			catch (Exception ex)
			{
				Log("reset: " + ex.Message);
				await Reconnect();
			}
			w.EnvChangeBytes(18, new byte[0], new byte[0]); // reset acknowledged
		}

		/// <summary>
		/// MariaDB's own error number goes to the client, always with state 1 and severity 16, so
		/// SqlException.Number shows MariaDB's numbers rather than SQL Server's.
		/// </summary>
		static void Error(TokenWriter w, MySqlException ex, string proc = "") =>
			w.Message(TokenWriter.ERROR, ex.Number != 0 ? ex.Number : 50000, 1, 16, ex.Message, ServerName, proc);

		async Task Batch(TokenWriter w, string sql, CancellationToken ct)
		{
			Log("batch: " + sql);
			string text = TSql.Translate(sql);
			if (text != sql) Log("  as: " + text);
			try
			{
				long affected = await RunQuery(w, text, null, TokenWriter.DONE, ct);
				w.Done(TokenWriter.DONE, (ushort)(affected >= 0 ? TokenWriter.DoneCount : 0), TokenWriter.CmdInsert, Math.Max(affected, 0));
			}
			catch (MySqlException ex)
			{
				Log("  error: " + ex.Message);
				Error(w, ex);
				w.Done(TokenWriter.DONE, TokenWriter.DoneError, 0, 0);
			}
		}

		/// <summary>
		/// Runs MariaDB text and writes each of its row sets (COLMETADATA, ROWs, a DONE of the given
		/// kind with the row count). Returns the rows changed by statements other than selects, or -1.
		/// </summary>
		async Task<long> RunQuery(TokenWriter w, string text, IEnumerable<MySqlParameter> ps, byte doneToken, CancellationToken ct,
			List<object[]> captureLastRow = null)
		{
			using var cmd = new MySqlCommand(text, _db) { CommandTimeout = 0 };
			if (ps != null) foreach (var p in ps) cmd.Parameters.Add(p);
			// An attention (or the client going away) stops the statement in MariaDB (KILL QUERY).
			using var cancel = ct.Register(() => { try { cmd.Cancel(); } catch { } });
			using var rd = await cmd.ExecuteReaderAsync(ct);
			do
			{
				if (rd.FieldCount == 0) continue;
				var cols = rd.GetColumnSchema();
				var types = cols.Select(ColumnType).ToArray();
				if (captureLastRow == null)
				{
					w.Byte(TokenWriter.COLMETADATA);
					w.UShort(cols.Count);
					for (int i = 0; i < cols.Count; i++)
					{
						w.UInt(0);               // user type
						// Every column is marked nullable, unlike SQL Server, which sends each
						// column's own nullability.
						w.UShort(0x01 | 0x08);   // nullable, updateable unknown
						types[i].WriteTypeInfo(w);
						string name = cols[i].ColumnName ?? "";
						w.BVarChar(name.Length > 128 ? name[..128] : name);
					}
				}
				long rows = 0;
				var values = new object[rd.FieldCount];
				while (await rd.ReadAsync(ct))
				{
					rd.GetValues(values);
					rows++;
					if (captureLastRow != null) { captureLastRow.Add((object[])values.Clone()); continue; }
					int mark = w.Length;
					try
					{
						w.Byte(TokenWriter.ROW);
						for (int i = 0; i < values.Length; i++) types[i].WriteValue(w, values[i]);
					}
					catch { w.Ms.SetLength(mark); throw; } // no half rows before the ERROR token
				}
				if (captureLastRow == null)
					w.Done(doneToken, (ushort)(TokenWriter.DoneMore | TokenWriter.DoneCount), TokenWriter.CmdSelect, rows);
			} while (await rd.NextResultAsync(ct));
			return rd.RecordsAffected;
		}

		/// <summary>The SQL Server type that a MariaDB column is sent as.</summary>
		static SqlType ColumnType(DbColumn c)
		{
			var t = ((MySqlDbColumn)c).ProviderType;
			int size = c.ColumnSize ?? 0;
			switch (t)
			{
				case MySqlDbType.Bool: return new SqlType { Type = SqlType.BITN, Length = 1 };
				case MySqlDbType.Bit: return size == 1 ? new SqlType { Type = SqlType.BITN, Length = 1 } : SqlType.Int(8);
				case MySqlDbType.Byte: case MySqlDbType.UByte: return SqlType.Int(1);
				case MySqlDbType.Int16: return SqlType.Int(2);
				case MySqlDbType.UInt16: case MySqlDbType.Int24: case MySqlDbType.UInt24: case MySqlDbType.Int32: case MySqlDbType.Year:
					return SqlType.Int(4);
				case MySqlDbType.UInt32: case MySqlDbType.Int64: case MySqlDbType.UInt64: return SqlType.Int(8);
				case MySqlDbType.Float: case MySqlDbType.Double: return new SqlType { Type = SqlType.FLTN, Length = 8 };
				case MySqlDbType.Decimal: case MySqlDbType.NewDecimal:
				{
					int p = Math.Clamp(c.NumericPrecision ?? 18, 1, 38), s = Math.Clamp(c.NumericScale ?? 0, 0, p);
					return new SqlType { Type = SqlType.DECIMALN, Precision = (byte)p, Scale = (byte)s, Length = p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17 };
				}
				case MySqlDbType.DateTime: case MySqlDbType.Timestamp: case MySqlDbType.Date: case MySqlDbType.Newdate:
					// Dates and timestamps all go out as datetime, so a date column arrives with a
					// midnight time, where SQL Server would send a date.
					return new SqlType { Type = SqlType.DATETIMN, Length = 8 };
				case MySqlDbType.Null: return SqlType.Int(4);
				case MySqlDbType.Binary: case MySqlDbType.VarBinary: case MySqlDbType.TinyBlob: case MySqlDbType.Blob:
				case MySqlDbType.MediumBlob: case MySqlDbType.LongBlob: case MySqlDbType.Geometry:
					return new SqlType { Type = SqlType.BIGVARBINARY, Length = size > 0 && size <= 8000 ? size : 0xFFFF };
				default: // strings, text, enum, set, json, time
					return SqlType.NVarChar(size);
			}
		}

		// ---------------------------------------------------------------- RPC

		sealed class RpcParam
		{
			public string Name;      // as sent, with @ (may be empty)
			public bool Output;
			public SqlType Type;
			public object Value;
			public string Bare => Name.TrimStart('@');
		}

		async Task Rpc(TokenWriter w, TdsReader r, CancellationToken ct)
		{
			r.SkipAllHeaders();
			while (!r.AtEnd)
			{
				string proc = null; int procId = 0;
				int nameLen = r.UShort();
				if (nameLen == 0xFFFF) procId = r.UShort(); else proc = r.Unicode(nameLen);
				r.UShort(); // option flags
				var ps = new List<RpcParam>();
				while (!r.AtEnd && r.Buf[r.Pos] != 0x80 && r.Buf[r.Pos] != 0xFF && r.Buf[r.Pos] != 0xFE)
				{
					var p = new RpcParam { Name = r.BVarChar() };
					p.Output = (r.Byte() & 0x01) != 0;
					p.Type = SqlType.ReadTypeInfo(r);
					p.Value = p.Type.ReadValue(r);
					ps.Add(p);
				}
				bool more = !r.AtEnd;
				if (more) r.Byte();
				await OneRpc(w, proc, procId, ps, more, ct);
			}
		}

		async Task OneRpc(TokenWriter w, string proc, int procId, List<RpcParam> ps, bool more, CancellationToken ct)
		{
			ushort final = more ? TokenWriter.DoneMore : TokenWriter.DoneFinal;
			string name = proc == null ? null : NormalizeProcName(proc);
			if (procId == 10) name = "sp_executesql";
			Log("rpc " + (name ?? "#" + procId) + "(" + string.Join(", ", ps.Select(p => p.Name + (p.Output ? " out" : "") + "=" + Show(p.Value))) + ")");
			var outputs = new Dictionary<RpcParam, object>();
			try
			{
				// Of SQL Server's numbered system procedures only id 10, sp_executesql, is served;
				// others such as sp_prepare or sp_prepexec end in this error.
				if (name == null)
					throw new NotSupportedException("The SQL Server stand-in does not handle system procedure id " + procId + ".");
				if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
					await ExecuteSql(w, ps, outputs, ct);
				else if (name.Equals("up_commonexecSQL", StringComparison.OrdinalIgnoreCase))
				{
					// In SQL Server this procedure did exec(@Sql): the stand-in runs the text itself.
					var sqlParam = ps.FirstOrDefault(p => p.Bare.Equals("Sql", StringComparison.OrdinalIgnoreCase)) ?? ps.FirstOrDefault();
					string sql = sqlParam?.Value as string ?? "";
					string text = TSql.Translate(sql);
					Log("  exec: " + text);
					long n = await RunQuery(w, text, null, TokenWriter.DONEINPROC, ct);
					if (n >= 0) w.Done(TokenWriter.DONEINPROC, TokenWriter.DoneMore | TokenWriter.DoneCount, TokenWriter.CmdInsert, n);
				}
				else
					await CallProcedure(w, name, ps, outputs, ct);
			}
			catch (MySqlException ex)
			{
				Log("  error: " + ex.Message);
				Error(w, ex, name ?? "");
				w.Done(TokenWriter.DONEPROC, (ushort)(final | TokenWriter.DoneError), TokenWriter.CmdExecute, 0);
				return;
			}
			catch (StandInError ex)
			{
				Log("  error: " + ex.Message);
				w.Message(TokenWriter.ERROR, ex.Number, 1, 16, ex.Message, ServerName, name);
				w.Done(TokenWriter.DONEPROC, (ushort)(final | TokenWriter.DoneError), TokenWriter.CmdExecute, 0);
				return;
			}
			// The return status is always 0; SQL Server sends the value given by the procedure's
			// RETURN.
			w.Byte(TokenWriter.RETURNSTATUS); w.Int(0);
			for (int i = 0; i < ps.Count; i++)
			{
				var p = ps[i];
				if (!p.Output) continue;
				object v = outputs.TryGetValue(p, out var o) ? o : p.Value;
				var type = p.Type.AsNullable();
				w.Byte(TokenWriter.RETURNVALUE);
				w.UShort(i);
				w.BVarChar(p.Name);
				w.Byte(0x01);      // output parameter
				w.UInt(0);         // user type
				w.UShort(0x01);    // nullable
				type.WriteTypeInfo(w);
				type.WriteValue(w, v);
			}
			w.Done(TokenWriter.DONEPROC, final, TokenWriter.CmdExecute, 0);
		}

		static string Show(object v) => v is DBNull ? "NULL" : v is string s ? "'" + (s.Length > 200 ? s[..200] + "..." : s) + "'" : SqlType.ToText(v);

		/// <summary>
		/// Keeps only the last dotted part with any ;number cut off, so a database or schema prefix
		/// and a numbered-procedure suffix are ignored; SQL Server uses them to pick the procedure.
		/// </summary>
		static string NormalizeProcName(string proc)
		{
			string n = proc.Trim();
			int semi = n.IndexOf(';');
			if (semi >= 0) n = n[..semi];
			var parts = n.Split('.').Select(x => x.Trim().Trim('[', ']', '`', '"')).ToList();
			return parts[^1];
		}

		/// <summary>An error that the stand-in itself reports, with SQL Server's number for it.</summary>
		sealed class StandInError : Exception
		{
			public int Number;
			public StandInError(int number, string message) : base(message) { Number = number; }
		}

		static object ToMySql(object v) => v is DBNull ? null : v;

		/// <summary>
		/// A stored procedure: CALL with the parameters matched by name (SqlClient's @Name is the
		/// MariaDB procedure's Name). Output parameters go through user variables and are read back.
		/// </summary>
		async Task CallProcedure(TokenWriter w, string name, List<RpcParam> ps, Dictionary<RpcParam, object> outputs, CancellationToken ct)
		{
			var (exists, realName, formal) = await ProcedureSignature(name, ct);
			name = realName;
			string quoted = "`" + name.Replace("`", "``") + "`";
			if (!exists)
			{
				// Let MariaDB say that it has no such procedure.
				using var c = new MySqlCommand("CALL " + quoted + "()", _db);
				await c.ExecuteNonQueryAsync(ct);
				return;
			}
			var byName = new Dictionary<string, RpcParam>(StringComparer.OrdinalIgnoreCase);
			foreach (var p in ps)
			{
				// Positional parameters without names are refused, while SQL Server matches them
				// by order.
				if (p.Bare.Length == 0) throw new StandInError(50000, "The SQL Server stand-in needs named parameters for procedure '" + name + "'.");
				if (!formal.Any(f => f.name.Equals(p.Bare, StringComparison.OrdinalIgnoreCase)))
					throw new StandInError(8145, p.Name + " is not a parameter for procedure " + name + ".");
				byName[p.Bare] = p;
			}

			var args = new List<string>();
			var inParams = new List<MySqlParameter>();
			var sets = new List<string>();
			var outVars = new List<(string var, RpcParam p)>();
			for (int i = 0; i < formal.Count; i++)
			{
				byName.TryGetValue(formal[i].name, out var p);
				// A formal parameter that the client does not send goes in as NULL; SQL Server
				// raises error 201 for it unless the procedure declares a default.
				object v = p == null ? null : ToMySql(p.Value);
				var mp = new MySqlParameter("@p" + i, v);
				inParams.Add(mp);
				if (formal[i].mode == "IN") { args.Add("@p" + i); continue; }
				string var = "@__standin_o" + i;
				sets.Add(var + " = @p" + i);
				args.Add(var);
				if (p != null) outVars.Add((var, p));
			}
			if (sets.Count > 0)
			{
				using var c = new MySqlCommand("SET " + string.Join(", ", sets), _db);
				foreach (var mp in inParams) c.Parameters.Add(mp.Clone());
				await c.ExecuteNonQueryAsync(ct);
			}
			long n = await RunQuery(w, "CALL " + quoted + "(" + string.Join(", ", args) + ")", inParams, TokenWriter.DONEINPROC, ct);
			if (n > 0) w.Done(TokenWriter.DONEINPROC, TokenWriter.DoneMore | TokenWriter.DoneCount, TokenWriter.CmdInsert, n);
			if (outVars.Count > 0)
			{
				var rows = new List<object[]>();
				await RunQuery(null, "SELECT " + string.Join(", ", outVars.Select(o => o.var)), null, 0, ct, rows);
				for (int i = 0; i < outVars.Count; i++) outputs[outVars[i].p] = rows[0][i];
				Log("  out: " + string.Join(", ", outVars.Select((o, i) => o.p.Name + "=" + Show(rows[0][i] ?? DBNull.Value))));
			}
		}

		/// <summary>
		/// Whether the procedure exists, its name as created and its parameters (name, IN/OUT/INOUT).
		/// Read from mysql.proc (fast); information_schema (some ms per call) when that is not readable.
		/// </summary>
		async Task<(bool, string, List<(string name, string mode)>)> ProcedureSignature(string name, CancellationToken ct)
		{
			var formal = new List<(string name, string mode)>();
			try
			{
				using var q = new MySqlCommand("select name, param_list from mysql.proc where db = database() and name = @n and type = 'PROCEDURE'", _db);
				q.Parameters.AddWithValue("@n", name);
				using var rd = await q.ExecuteReaderAsync(ct);
				if (!await rd.ReadAsync(ct)) return (false, name, formal);
				string realName = rd.GetString(0);
				string list = rd.IsDBNull(1) ? "" : Encoding.UTF8.GetString((byte[])rd.GetValue(1));
				foreach (var part in TSql.SplitParameterList(list))
				{
					var words = part.Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
					if (words.Length == 0) continue;
					string mode = words[0].ToUpperInvariant();
					int at = mode == "IN" || mode == "OUT" || mode == "INOUT" ? 1 : 0;
					if (at == 0) mode = "IN";
					if (words.Length > at) formal.Add((words[at].Trim('`'), mode));
				}
				return (true, realName, formal);
			}
			catch (MySqlException ex) when (ex.ErrorCode == MySqlErrorCode.TableAccessDenied || ex.ErrorCode == MySqlErrorCode.ColumnAccessDenied)
			{
			}
			bool exists = false;
			using (var q = new MySqlCommand(
				"select r.ROUTINE_NAME, p.PARAMETER_NAME, p.PARAMETER_MODE from information_schema.ROUTINES r " +
				"left join information_schema.PARAMETERS p on p.SPECIFIC_SCHEMA = r.ROUTINE_SCHEMA and p.SPECIFIC_NAME = r.ROUTINE_NAME " +
				"and p.ROUTINE_TYPE = 'PROCEDURE' and p.ORDINAL_POSITION > 0 " +
				"where r.ROUTINE_SCHEMA = database() and r.ROUTINE_NAME = @n and r.ROUTINE_TYPE = 'PROCEDURE' order by p.ORDINAL_POSITION", _db))
			{
				q.Parameters.AddWithValue("@n", name);
				using var rd = await q.ExecuteReaderAsync(ct);
				while (await rd.ReadAsync(ct))
				{
					exists = true;
					name = rd.GetString(0);
					if (!rd.IsDBNull(1)) formal.Add((rd.GetString(1), rd.GetString(2)));
				}
			}
			return (exists, name, formal);
		}

		/// <summary>
		/// sp_executesql @stmt, @params, @a = .., @b = ..: the statement translated, inputs as
		/// MySqlConnector parameters, outputs as MariaDB user variables of the same name.
		/// </summary>
		async Task ExecuteSql(TokenWriter w, List<RpcParam> ps, Dictionary<RpcParam, object> outputs, CancellationToken ct)
		{
			if (ps.Count == 0) throw new StandInError(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
			string stmt = ps[0].Value as string ?? "";
			string VarValue(string n) => ps.Skip(2).FirstOrDefault(p => p.Name.Equals(n, StringComparison.OrdinalIgnoreCase))?.Value as string;
			if (TSql.IsBackupOrRestore(stmt, VarValue, out var kind, out var dbName, out var path))
			{
				string err = await BackupOrRestore(kind, dbName, path, ct);
				if (err != null) throw new StandInError(3013, err);
				return;
			}
			string text = TSql.Translate(stmt);
			Log("  exec: " + text);
			var inputs = new List<MySqlParameter>();
			var outs = new List<RpcParam>();
			// The @params declaration in the second parameter is never read, so values keep the
			// types MySqlConnector infers; SQL Server types and checks them against that
			// declaration.
			foreach (var p in ps.Skip(2))
			{
				if (p.Output) outs.Add(p);
				else inputs.Add(new MySqlParameter(p.Name, ToMySql(p.Value)));
			}
			if (outs.Count > 0)
			{
				// Output parameters live on as MariaDB user variables for the rest of the session,
				// whereas in SQL Server they exist only for the call.
				using var c = new MySqlCommand("SET " + string.Join(", ", outs.Select((p, i) => p.Name + " = @__standin_v" + i)), _db);
				for (int i = 0; i < outs.Count; i++) c.Parameters.AddWithValue("@__standin_v" + i, ToMySql(outs[i].Value));
				await c.ExecuteNonQueryAsync(ct);
			}
			long n = await RunQuery(w, text, inputs, TokenWriter.DONEINPROC, ct);
			if (n >= 0) w.Done(TokenWriter.DONEINPROC, TokenWriter.DoneMore | TokenWriter.DoneCount, TokenWriter.CmdInsert, n);
			if (outs.Count > 0)
			{
				var rows = new List<object[]>();
				await RunQuery(null, "SELECT " + string.Join(", ", outs.Select(p => p.Name)), null, 0, ct, rows);
				for (int i = 0; i < outs.Count; i++) outputs[outs[i]] = rows[0][i];
			}
		}

		// ---------------------------------------------------------------- backup and restore

		static readonly System.Text.RegularExpressions.Regex Definer =
			new System.Text.RegularExpressions.Regex(@"DEFINER\s*=\s*(`[^`]*`|'[^']*'|\w+)@(`[^`]*`|'[^']*'|[\w.%]+)");

		/// <summary>Runs a MariaDB client program; null when it worked, else its message.</summary>
		async Task<string> RunTool(string tool, IEnumerable<string> args, string stdinFile)
		{
			var psi = new ProcessStartInfo(tool) { RedirectStandardError = true, RedirectStandardInput = stdinFile != null, UseShellExecute = false };
			foreach (var a in _opt.ToolConnectionArgs(_user)) psi.ArgumentList.Add(a);
			foreach (var a in args) psi.ArgumentList.Add(a);
			psi.Environment["MYSQL_PWD"] = _password;
			Log("run " + tool + " " + string.Join(" ", psi.ArgumentList));
			try
			{
				using var p = Process.Start(psi);
				var err = p.StandardError.ReadToEndAsync();
				if (stdinFile != null)
				{
					// DEFINER clauses are dropped: the login that restores owns the procedures then
					// (naming another user would need the SUPER privilege).
					var input = new StreamWriter(p.StandardInput.BaseStream, Encoding.Latin1); // byte for byte
					using (var f = new StreamReader(stdinFile, Encoding.Latin1))
					{
						string line;
						while ((line = await f.ReadLineAsync()) != null)
							await input.WriteAsync(Definer.Replace(line, "") + "\n");
					}
					await input.FlushAsync();
					p.StandardInput.Close();
				}
				await p.WaitForExitAsync();
				string e = (await err).Trim();
				return p.ExitCode == 0 ? null : tool + " failed (" + p.ExitCode + "): " + e;
			}
			catch (Exception ex) { return tool + ": " + ex.Message; }
		}

		async Task<string> BackupOrRestore(string kind, string dbName, string path, CancellationToken ct)
		{
			Log("  " + kind + " " + dbName + " " + path);
			string err = kind == "backup" ? await Backup(dbName, path) : await Restore(dbName, path, ct);
			if (err != null) Log("  error: " + err);
			return err;
		}

		/// <summary>
		/// The file written is a mariadb-dump SQL script, not a SQL Server backup set.
		/// </summary>
		Task<string> Backup(string dbName, string path) =>
			RunTool("mariadb-dump", new[] { "--single-transaction", "--routines", "--triggers", "--no-tablespaces",
				"--default-character-set=utf8mb4", "--result-file=" + path, dbName }, null);

		async Task<string> Restore(string dbName, string path, CancellationToken ct)
		{
			if (!File.Exists(path)) return "Cannot open backup device '" + path + "': no such file.";
			// Empty the database first, so that it holds what the backup holds and nothing else.
			var drops = new List<string>();
			try
			{
				using (var q = new MySqlCommand(
					"select concat(if(TABLE_TYPE = 'VIEW', 'DROP VIEW ', 'DROP TABLE '), '`', TABLE_SCHEMA, '`.`', TABLE_NAME, '`') from information_schema.TABLES where TABLE_SCHEMA = @d " +
					"union all select concat('DROP ', ROUTINE_TYPE, ' `', ROUTINE_SCHEMA, '`.`', ROUTINE_NAME, '`') from information_schema.ROUTINES where ROUTINE_SCHEMA = @d", _db))
				{
					q.Parameters.AddWithValue("@d", dbName);
					using var rd = await q.ExecuteReaderAsync(ct);
					while (await rd.ReadAsync(ct)) drops.Add(rd.GetString(0));
				}
				if (drops.Count > 0)
				{
					using var c = new MySqlCommand("SET FOREIGN_KEY_CHECKS = 0; " + string.Join("; ", drops) + "; SET FOREIGN_KEY_CHECKS = 1", _db);
					await c.ExecuteNonQueryAsync(ct);
				}
			}
			catch (MySqlException ex) { return ex.Message; }
			return await RunTool("mariadb", new[] { "--default-character-set=utf8mb4", dbName }, path);
		}
	}
}
