// Stands in for SQL Server: the TDS (Tabular Data Stream) layer of the stand-in. Packets in and
// out, a reader for request payloads and a writer for response tokens. Only what Mono's
// System.Data.SqlClient (the corefx managed client, TDS 7.4) sends and reads is covered.
using System;
using System.IO;
using System.Numerics;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ObraLio.SqlServerStandIn
{
	static class PacketType
	{
		public const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, TransMgr = 0x0E,
			Login7 = 0x10, PreLogin = 0x12;
	}

	/// <summary>One client message, put together from its packets.</summary>
	sealed class Message
	{
		public byte Type;
		/// <summary>
		/// Both reset bits set the same flag, so a 0x10 reset, which SQL Server performs while
		/// keeping an open transaction, is not told apart from a full 0x08 reset.
		/// </summary>
		public bool ResetConnection; // status bit 0x08 or 0x10 on the first packet
		public byte[] Data;
	}

	/// <summary>Reads and writes whole messages as TDS packets.</summary>
	sealed class PacketStream
	{
		readonly Stream _s;
		readonly SemaphoreSlim _writeLock = new SemaphoreSlim(1, 1);
		public int PacketSize = 4096;

		public PacketStream(Stream s) { _s = s; }

		async Task<bool> ReadExactly(byte[] buf, int count)
		{
			int got = 0;
			while (got < count)
			{
				int n = await _s.ReadAsync(buf, got, count - got);
				if (n == 0) return false;
				got += n;
			}
			return true;
		}

		/// <summary>Next message, or null when the client has gone.</summary>
		public async Task<Message> ReadMessage()
		{
			var body = new MemoryStream();
			var head = new byte[8];
			Message m = null;
			while (true)
			{
				if (!await ReadExactly(head, 8)) return null;
				int len = (head[2] << 8) | head[3];
				if (len < 8) throw new InvalidDataException("bad TDS packet length " + len);
				var chunk = new byte[len - 8];
				if (!await ReadExactly(chunk, chunk.Length)) return null;
				if (m == null) m = new Message { Type = head[0], ResetConnection = (head[1] & 0x18) != 0 };
				body.Write(chunk, 0, chunk.Length);
				if ((head[1] & 0x01) != 0) break; // end of message
			}
			m.Data = body.ToArray();
			return m;
		}

		public async Task WriteMessage(byte type, byte[] payload)
		{
			await _writeLock.WaitAsync();
			try
			{
				int max = PacketSize - 8, off = 0;
				byte id = 1;
				do
				{
					int n = Math.Min(max, payload.Length - off);
					var p = new byte[n + 8];
					p[0] = type;
					p[1] = (byte)(off + n >= payload.Length ? 0x01 : 0x00);
					p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
					// Header bytes 4-5 stay zero here, where SQL Server puts the session's process
					// id.
					p[6] = id++;
					Buffer.BlockCopy(payload, off, p, 8, n);
					await _s.WriteAsync(p, 0, p.Length);
					off += n;
				} while (off < payload.Length);
				await _s.FlushAsync();
			}
			finally { _writeLock.Release(); }
		}
	}

	/// <summary>Little-endian reader over a request payload.</summary>
	sealed class TdsReader
	{
		public readonly byte[] Buf;
		public int Pos;
		public TdsReader(byte[] b, int pos = 0) { Buf = b; Pos = pos; }
		public bool AtEnd => Pos >= Buf.Length;
		public byte Byte() => Buf[Pos++];
		public ushort UShort() { var v = BitConverter.ToUInt16(Buf, Pos); Pos += 2; return v; }
		public int Int() { var v = BitConverter.ToInt32(Buf, Pos); Pos += 4; return v; }
		public uint UInt() { var v = BitConverter.ToUInt32(Buf, Pos); Pos += 4; return v; }
		public long Long() { var v = BitConverter.ToInt64(Buf, Pos); Pos += 8; return v; }
		public ulong ULong() { var v = BitConverter.ToUInt64(Buf, Pos); Pos += 8; return v; }
		public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(Buf, Pos, b, 0, n); Pos += n; return b; }
		public string Unicode(int chars) { var s = Encoding.Unicode.GetString(Buf, Pos, chars * 2); Pos += chars * 2; return s; }
		public string BVarChar() => Unicode(Byte());
		public string USVarChar() => Unicode(UShort());

		/// <summary>Skips ALL_HEADERS, which starts every batch, RPC and transaction request in TDS 7.2+.</summary>
		public void SkipAllHeaders()
		{
			int total = BitConverter.ToInt32(Buf, Pos);
			// The transaction descriptor and notification headers inside are skipped unread,
			// whereas SQL Server uses the descriptor to tie the request to an open transaction.
			if (total >= 4 && Pos + total <= Buf.Length) Pos += total;
		}

		/// <summary>A PLP (partially length-prefixed) value: null or its bytes.</summary>
		public byte[] Plp()
		{
			ulong total = ULong();
			if (total == 0xFFFFFFFFFFFFFFFF) return null;
			var ms = new MemoryStream();
			while (true)
			{
				uint chunk = UInt();
				if (chunk == 0) break;
				ms.Write(Buf, Pos, (int)chunk);
				Pos += (int)chunk;
			}
			return ms.ToArray();
		}
	}

	/// <summary>Builds a response: tokens appended to one buffer, sent as one message.</summary>
	sealed class TokenWriter
	{
		public const byte COLMETADATA = 0x81, ROW = 0xD1, DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF,
			ERROR = 0xAA, INFO = 0xAB, LOGINACK = 0xAD, ENVCHANGE = 0xE3, RETURNSTATUS = 0x79, RETURNVALUE = 0xAC;
		public const ushort DoneFinal = 0, DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttn = 0x20;
		public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdExecute = 0xE0;

		public readonly MemoryStream Ms = new MemoryStream();
		public int Length => (int)Ms.Length;

		public void Byte(byte b) => Ms.WriteByte(b);
		public void Bytes(byte[] b) => Ms.Write(b, 0, b.Length);
		public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
		public void Int(int v) => Bytes(BitConverter.GetBytes(v));
		public void UInt(uint v) => Bytes(BitConverter.GetBytes(v));
		public void Long(long v) => Bytes(BitConverter.GetBytes(v));
		public void BVarChar(string s) { s ??= ""; Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
		public void USVarChar(string s) { s ??= ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
		public byte[] ToArray() => Ms.ToArray();

		/// <summary>Writes a token whose body is prefixed by its USHORT length.</summary>
		public void Sized(byte token, Action<TokenWriter> body)
		{
			var inner = new TokenWriter();
			body(inner);
			Byte(token);
			UShort(inner.Length);
			Bytes(inner.ToArray());
		}

		public void Done(byte token, ushort status, ushort curCmd, long count)
		{
			Byte(token); UShort(status); UShort(curCmd); Long(count);
		}

		public void EnvChange(byte type, string newValue, string oldValue) =>
			Sized(ENVCHANGE, w => { w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue); });

		public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue) =>
			Sized(ENVCHANGE, w => { w.Byte(type); w.Byte((byte)newValue.Length); w.Bytes(newValue); w.Byte((byte)oldValue.Length); w.Bytes(oldValue); });

		/// <summary>ERROR (or INFO) token as SqlClient turns it into a SqlError.</summary>
		public void Message(byte token, int number, byte state, byte cls, string text, string server, string proc) =>
			Sized(token, w =>
			{
				w.Int(number); w.Byte(state); w.Byte(cls);
				// The final Int is the line number, fixed at 1 here, where SQL Server gives the
				// line of the batch or procedure that raised the message.
				w.USVarChar(text); w.BVarChar(server); w.BVarChar(proc); w.Int(1);
			});

		public void Plp(byte[] data)
		{
			if (data == null) { Long(-1); return; }
			Long(data.Length);
			if (data.Length > 0) { Int(data.Length); Bytes(data); }
			Int(0);
		}
	}

	/// <summary>
	/// A SQL Server type as TDS describes it (TYPE_INFO): what a column or parameter is sent as.
	/// Reads parameter values in that type and writes column and output values in it.
	/// </summary>
	sealed class SqlType
	{
		public const byte INTN = 0x26, BITN = 0x68, FLTN = 0x6D, MONEYN = 0x6E, DATETIMN = 0x6F, DECIMALN = 0x6A,
			NUMERICN = 0x6C, GUID = 0x24, DATEN = 0x28, TIMEN = 0x29, DATETIME2N = 0x2A, DATETIMEOFFSETN = 0x2B,
			BIGVARCHAR = 0xA7, BIGCHAR = 0xAF, NVARCHAR = 0xE7, NCHAR = 0xEF, BIGVARBINARY = 0xA5, BIGBINARY = 0xAD,
			TEXT = 0x23, NTEXT = 0x63, IMAGE = 0x22,
			// fixed-length types SqlClient may send for non-null values
			INT1 = 0x30, BIT = 0x32, INT2 = 0x34, INT4 = 0x38, DATETIM4 = 0x3A, FLT4 = 0x3B, MONEY = 0x3C,
			DATETIME = 0x3D, FLT8 = 0x3E, MONEY4 = 0x7A, INT8 = 0x7F;

		public byte Type;
		public int Length;      // INTN/FLTN/... byte length, or max length of a string/binary type
		public byte Precision, Scale;
		public byte[] Collation;
		public bool IsPlp => Length == 0xFFFF && (Type == BIGVARCHAR || Type == NVARCHAR || Type == BIGVARBINARY);

		/// <summary>The collation sent with every string: Chinese_PRC_CI_AS (LCID 0x0804, code page 936).</summary>
		public static readonly byte[] DefaultCollation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
		public static Encoding Ansi; // code page 936, set up in Program

		public static SqlType Int(int len) => new SqlType { Type = INTN, Length = len };
		public static SqlType NVarChar(int chars) => new SqlType { Type = NVARCHAR, Length = chars > 4000 || chars <= 0 ? 0xFFFF : chars * 2, Collation = DefaultCollation };

		public static SqlType ReadTypeInfo(TdsReader r)
		{
			var t = new SqlType { Type = r.Byte() };
			switch (t.Type)
			{
				case INTN: case BITN: case FLTN: case MONEYN: case DATETIMN: case GUID:
					t.Length = r.Byte(); break;
				case DECIMALN: case NUMERICN:
					t.Length = r.Byte(); t.Precision = r.Byte(); t.Scale = r.Byte(); break;
				case DATEN: t.Length = 3; break;
				case TIMEN: case DATETIME2N: case DATETIMEOFFSETN: t.Scale = r.Byte(); break;
				case BIGVARCHAR: case BIGCHAR: case NVARCHAR: case NCHAR:
					t.Length = r.UShort(); t.Collation = r.Bytes(5); break;
				case BIGVARBINARY: case BIGBINARY:
					t.Length = r.UShort(); break;
				case TEXT: case NTEXT:
					t.Length = r.Int(); t.Collation = r.Bytes(5); break;
				case IMAGE:
					t.Length = r.Int(); break;
				case INT1: case BIT: t.Length = 1; break;
				case INT2: t.Length = 2; break;
				case INT4: case DATETIM4: case FLT4: case MONEY4: t.Length = 4; break;
				case INT8: case MONEY: case DATETIME: case FLT8: t.Length = 8; break;
				// xml, sql_variant, user-defined and table-valued parameters end here with an
				// exception, although SQL Server accepts them.
				default: throw new NotSupportedException("parameter type 0x" + t.Type.ToString("X2") + " is not handled by the stand-in");
			}
			return t;
		}

		public void WriteTypeInfo(TokenWriter w)
		{
			w.Byte(Type);
			switch (Type)
			{
				case INTN: case BITN: case FLTN: case MONEYN: case DATETIMN: case GUID:
					w.Byte((byte)Length); break;
				case DECIMALN: case NUMERICN:
					w.Byte((byte)Length); w.Byte(Precision); w.Byte(Scale); break;
				case DATEN: break;
				case TIMEN: case DATETIME2N: case DATETIMEOFFSETN: w.Byte(Scale); break;
				case BIGVARCHAR: case BIGCHAR: case NVARCHAR: case NCHAR:
					w.UShort(Length); w.Bytes(Collation ?? DefaultCollation); break;
				case BIGVARBINARY: case BIGBINARY:
					w.UShort(Length); break;
				default: throw new NotSupportedException("type 0x" + Type.ToString("X2"));
			}
		}

		static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

		static long LittleEndian(byte[] b)
		{
			long v = 0;
			for (int i = b.Length - 1; i >= 0; i--) v = (v << 8) | b[i];
			return v;
		}

		/// <summary>Reads one parameter value of this type; DBNull for NULL.</summary>
		public object ReadValue(TdsReader r)
		{
			switch (Type)
			{
				case BIGVARCHAR: case BIGCHAR: case NVARCHAR: case NCHAR: case BIGVARBINARY: case BIGBINARY:
				{
					byte[] data;
					if (IsPlp) data = r.Plp();
					else { int n = r.UShort(); data = n == 0xFFFF ? null : r.Bytes(n); }
					if (data == null) return DBNull.Value;
					if (Type == NVARCHAR || Type == NCHAR) return Encoding.Unicode.GetString(data);
					if (Type == BIGVARCHAR || Type == BIGCHAR) return Ansi.GetString(data);
					return data;
				}
				case TEXT: case NTEXT: case IMAGE:
				{
					int n = r.Int();
					if (n == -1) return DBNull.Value;
					var data = r.Bytes(n);
					return Type == NTEXT ? Encoding.Unicode.GetString(data) : Type == TEXT ? Ansi.GetString(data) : data;
				}
			}
			bool fixedLen = Type == INT1 || Type == BIT || Type == INT2 || Type == INT4 || Type == INT8 || Type == FLT4 ||
				Type == FLT8 || Type == MONEY || Type == MONEY4 || Type == DATETIME || Type == DATETIM4;
			int len = fixedLen ? Length : r.Byte();
			if (len == 0) return DBNull.Value;
			var b = r.Bytes(len);
			switch (Type)
			{
				case INTN: case INT1: case INT2: case INT4: case INT8:
					return len == 1 ? (object)b[0] : len == 2 ? BitConverter.ToInt16(b, 0) : len == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
				case BITN: case BIT: return b[0] != 0;
				case FLTN: case FLT4: case FLT8: return len == 4 ? (double)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
				case MONEYN: case MONEY: case MONEY4:
					return len == 4 ? BitConverter.ToInt32(b, 0) / 10000m
						: (((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
				case DATETIMN: case DATETIME: case DATETIM4:
					if (len == 4) return Base1900.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
					return Base1900.AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds((long)(BitConverter.ToUInt32(b, 4) / 0.3 + 0.5)); // as SqlDateTime rounds
				case DECIMALN: case NUMERICN:
				{
					var mag = new BigInteger(b.AsSpan(1), isUnsigned: true, isBigEndian: false);
					if (b[0] == 0) mag = -mag;
					return DecimalText(mag, Scale);
				}
				case GUID: return new Guid(b).ToString();
				case DATEN: return new DateTime(1, 1, 1).AddDays(LittleEndian(b));
				case TIMEN: return new DateTime(1, 1, 1).Add(TimeFromBytes(b, 0, len, Scale)).TimeOfDay;
				case DATETIME2N:
				{
					var t = TimeFromBytes(b, 0, len - 3, Scale);
					var d = LittleEndian(b[(len - 3)..]);
					return new DateTime(1, 1, 1).AddDays(d).Add(t);
				}
			}
			// A datetimeoffset parameter, which ReadTypeInfo accepts, ends here with an exception,
			// unlike SQL Server, which reads its value.
			throw new NotSupportedException("type 0x" + Type.ToString("X2"));
		}

		static TimeSpan TimeFromBytes(byte[] b, int off, int n, byte scale)
		{
			long v = LittleEndian(b[off..(off + n)]);
			for (int i = scale; i < 7; i++) v *= 10;
			return TimeSpan.FromTicks(v);
		}

		/// <summary>A decimal as text ("-12.50"), so that precision beyond System.Decimal survives.</summary>
		static object DecimalText(BigInteger v, int scale)
		{
			string s = BigInteger.Abs(v).ToString().PadLeft(scale + 1, '0');
			string text = (v.Sign < 0 ? "-" : "") + (scale > 0 ? s[..^scale] + "." + s[^scale..] : s);
			return decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : text;
		}

		/// <summary>Writes a value (column or output parameter) in this type.</summary>
		public void WriteValue(TokenWriter w, object v)
		{
			bool isNull = v == null || v is DBNull;
			var inv = System.Globalization.CultureInfo.InvariantCulture;
			switch (Type)
			{
				case INTN:
					if (isNull) { w.Byte(0); return; }
					w.Byte((byte)Length);
					long l = v is bool bo ? (bo ? 1 : 0) : v is ulong ul ? unchecked((long)ul) : Convert.ToInt64(v, inv);
					if (Length == 1) w.Byte(unchecked((byte)l));
					else if (Length == 2) w.UShort(unchecked((short)l));
					else if (Length == 4) w.Int(checked((int)l));
					else w.Long(l);
					return;
				case BITN:
					if (isNull) { w.Byte(0); return; }
					w.Byte(1); w.Byte((byte)(Convert.ToBoolean(v is ulong u2 ? (object)(u2 != 0) : v, inv) ? 1 : 0)); return;
				case FLTN:
					if (isNull) { w.Byte(0); return; }
					w.Byte((byte)Length);
					if (Length == 4) w.Bytes(BitConverter.GetBytes(Convert.ToSingle(v, inv)));
					else w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v, inv)));
					return;
				case MONEYN:
				{
					if (isNull) { w.Byte(0); return; }
					long m = (long)decimal.Round(Convert.ToDecimal(v, inv) * 10000m);
					w.Byte((byte)Length);
					if (Length == 4) w.Int((int)m); else { w.Int((int)(m >> 32)); w.UInt((uint)m); }
					return;
				}
				case DATETIMN:
				{
					// Dates before 1753 go out as NULL, where SQL Server raises an out-of-range
					// error for such a datetime.
					if (isNull || ToDateTime(v) < new DateTime(1753, 1, 1)) { w.Byte(0); return; }
					var dt = ToDateTime(v);
					if (Length == 4)
					{
						w.Byte(4); w.UShort((dt.Date - Base1900).Days); w.UShort((int)dt.TimeOfDay.TotalMinutes); return;
					}
					int days = (dt.Date - Base1900).Days;
					long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
					if (ticks >= 300L * 86400) { days++; ticks = 0; }
					w.Byte(8); w.Int(days); w.UInt((uint)ticks);
					return;
				}
				case DECIMALN: case NUMERICN:
				{
					if (isNull) { w.Byte(0); return; }
					string s = v is decimal dm ? dm.ToString(inv) : Convert.ToString(v, inv);
					if (s.Contains('E') || s.Contains('e')) s = Convert.ToDecimal(v, inv).ToString(inv);
					bool neg = s.StartsWith("-");
					s = s.TrimStart('-', '+');
					int dot = s.IndexOf('.');
					string ip = dot < 0 ? s : s[..dot], fp = dot < 0 ? "" : s[(dot + 1)..];
					fp = fp.Length > Scale ? fp[..Scale] : fp.PadRight(Scale, '0');
					var mag = BigInteger.Parse("0" + ip + fp, inv);
					var bytes = new byte[Length - 1];
					var mb = mag.ToByteArray(isUnsigned: true, isBigEndian: false);
					if (mb.Length > bytes.Length) throw new OverflowException("decimal value " + v + " does not fit decimal(" + Precision + "," + Scale + ")");
					Buffer.BlockCopy(mb, 0, bytes, 0, mb.Length);
					w.Byte((byte)Length); w.Byte((byte)(neg && !mag.IsZero ? 0 : 1)); w.Bytes(bytes);
					return;
				}
				case GUID:
					if (isNull) { w.Byte(0); return; }
					w.Byte(16); w.Bytes((v is Guid g ? g : Guid.Parse(Convert.ToString(v, inv))).ToByteArray()); return;
				case NVARCHAR: case NCHAR: case BIGVARCHAR: case BIGCHAR: case BIGVARBINARY: case BIGBINARY:
				{
					byte[] data = null;
					if (!isNull)
					{
						if (Type == BIGVARBINARY || Type == BIGBINARY)
							data = v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, inv));
						else
						{
							string str = ToText(v);
							data = Type == NVARCHAR || Type == NCHAR ? Encoding.Unicode.GetBytes(str) : Ansi.GetBytes(str);
						}
					}
					if (IsPlp) { w.Plp(data); return; }
					if (data == null) { w.UShort(0xFFFF); return; }
					if (data.Length > Length) Array.Resize(ref data, Length & ~((Type == NVARCHAR || Type == NCHAR) ? 1 : 0));
					w.UShort(data.Length); w.Bytes(data);
					return;
				}
			}
			throw new NotSupportedException("type 0x" + Type.ToString("X2"));
		}

		static DateTime ToDateTime(object v) =>
			v is DateTime d ? d : v is DateTimeOffset o ? o.DateTime : v is TimeSpan ts ? new DateTime(1900, 1, 1).Add(ts)
			: Convert.ToDateTime(v, System.Globalization.CultureInfo.InvariantCulture);

		/// <summary>Text of a value as a string column shows it.</summary>
		public static string ToText(object v)
		{
			var inv = System.Globalization.CultureInfo.InvariantCulture;
			switch (v)
			{
				case string s: return s;
				case byte[] b: return Encoding.UTF8.GetString(b);
				case DateTime d: return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.FFFFFFF", inv);
				case bool bo: return bo ? "1" : "0";
				default: return Convert.ToString(v, inv);
			}
		}

		/// <summary>A parameter type turned into its output form: the same type, but fixed types as nullable ones.</summary>
		public SqlType AsNullable()
		{
			switch (Type)
			{
				case DECIMALN: case NUMERICN:
					// A decimal parameter declared without precision: the widest.
					return Precision == 0 ? new SqlType { Type = Type, Precision = 38, Scale = Scale, Length = 17 } : this;
				case INT1: return Int(1);
				case INT2: return Int(2);
				case INT4: return Int(4);
				case INT8: return Int(8);
				case BIT: return new SqlType { Type = BITN, Length = 1 };
				case FLT4: return new SqlType { Type = FLTN, Length = 4 };
				case FLT8: return new SqlType { Type = FLTN, Length = 8 };
				case MONEY: return new SqlType { Type = MONEYN, Length = 8 };
				case MONEY4: return new SqlType { Type = MONEYN, Length = 4 };
				case DATETIME: return new SqlType { Type = DATETIMN, Length = 8 };
				case DATETIM4: return new SqlType { Type = DATETIMN, Length = 4 };
				case TEXT: return new SqlType { Type = BIGVARCHAR, Length = 0xFFFF, Collation = Collation };
				case NTEXT: return new SqlType { Type = NVARCHAR, Length = 0xFFFF, Collation = Collation };
				case IMAGE: return new SqlType { Type = BIGVARBINARY, Length = 0xFFFF };
				// Output parameters of these types come back as 8-byte datetime, not in their
				// declared type as SQL Server returns them, so datetimeoffset loses its offset and
				// time and datetime2 values are rounded to 1/300 second.
				case DATEN: case TIMEN: case DATETIME2N: case DATETIMEOFFSETN:
					return new SqlType { Type = DATETIMN, Length = 8 };
				default: return this;
			}
		}
	}
}
