// Stands in for SQL Server, which these machines do not have.
//
// Listens on 127.0.0.1 and speaks the part of the TDS protocol that Mono's System.Data.SqlClient
// uses (pre-login without encryption, LOGIN7, SQL batches, RPC calls of stored procedures and
// sp_executesql, output parameters, return status, row sets, attention, errors). Every login,
// statement and procedure call is handed on to MariaDB through MySqlConnector; the stand-in keeps
// no data and makes up no answers.
//
//   dotnet SqlServer.dll [--port 1433] [--mariadb-host 127.0.0.1] [--mariadb-port 3306]
//                        [--mariadb-socket PATH] [--verbose]
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MySqlConnector;

namespace ObraLio.SqlServerStandIn
{
	sealed class Options
	{
		public int Port = 1433;
		public string MariaDbHost = "127.0.0.1";
		public int MariaDbPort = 3306;
		public string MariaDbSocket;
		public bool Verbose;

		public string MariaDbConnectionString(string user, string password, string database)
		{
			var b = new MySqlConnectionStringBuilder
			{
				UserID = user,
				Password = password,
				Database = database ?? "",
				CharacterSet = "utf8mb4",
				SslMode = MySqlSslMode.None,
				AllowPublicKeyRetrieval = true,
				Pooling = false,
				TreatTinyAsBoolean = true,    // TINYINT(1) (BOOLEAN) is sent as bit, other tinyints as tinyint
				GuidFormat = MySqlGuidFormat.None,
				AllowUserVariables = true,    // output parameters travel through @variables
				ConvertZeroDateTime = true,
				DefaultCommandTimeout = 0,    // SqlClient's own timeout sends an attention instead
				AllowLoadLocalInfile = false,
			};
			if (!string.IsNullOrEmpty(MariaDbSocket))
			{
				b.Server = MariaDbSocket;
				b.ConnectionProtocol = MySqlConnectionProtocol.UnixSocket;
			}
			else
			{
				b.Server = MariaDbHost;
				b.Port = (uint)MariaDbPort;
			}
			return b.ConnectionString;
		}

		/// <summary>Connection arguments for mariadb and mariadb-dump (the password goes in MYSQL_PWD).</summary>
		public IEnumerable<string> ToolConnectionArgs(string user)
		{
			if (!string.IsNullOrEmpty(MariaDbSocket)) yield return "--socket=" + MariaDbSocket;
			else { yield return "--host=" + MariaDbHost; yield return "--port=" + MariaDbPort; yield return "--protocol=TCP"; }
			yield return "--user=" + user;
		}
	}

	static class Program
	{
		static int Usage(string why)
		{
			Console.Error.WriteLine(why);
			Console.Error.WriteLine("usage: SqlServer [--port 1433] [--mariadb-host 127.0.0.1] [--mariadb-port 3306] [--mariadb-socket PATH] [--verbose]");
			return 2;
		}

		static async Task<int> Main(string[] args)
		{
			var opt = new Options();
			for (int i = 0; i < args.Length; i++)
			{
				string a = args[i];
				string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException("missing value after " + a);
				try
				{
					switch (a)
					{
						case "--port": opt.Port = int.Parse(Next()); break;
						case "--mariadb-host": opt.MariaDbHost = Next(); break;
						case "--mariadb-port": opt.MariaDbPort = int.Parse(Next()); break;
						case "--mariadb-socket": opt.MariaDbSocket = Next(); break;
						case "--verbose": case "-v": opt.Verbose = true; break;
						case "--help": case "-h": return Usage("Stands in for SQL Server; hands everything on to MariaDB.");
						default:
							if (int.TryParse(a, out var p)) { opt.Port = p; break; }
							return Usage("unknown argument " + a);
					}
				}
				catch (Exception ex) when (ex is ArgumentException || ex is FormatException) { return Usage(ex.Message); }
			}

			// Strings in varchar parameters arrive in the code page of the collation the stand-in
			// announces (Chinese_PRC_CI_AS, 936).
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
			SqlType.Ansi = Encoding.GetEncoding(936);

			var listener = new TcpListener(IPAddress.Loopback, opt.Port);
			// SO_REUSEADDR alone (a restart while old connections sit in TIME_WAIT). .NET's ReuseAddress
			// would add SO_REUSEPORT on Linux and let a second stand-in share the port unnoticed.
			if (OperatingSystem.IsLinux()) listener.Server.SetRawSocketOption(1 /* SOL_SOCKET */, 2 /* SO_REUSEADDR */, BitConverter.GetBytes(1));
			try { listener.Start(); }
			catch (SocketException ex)
			{
				Console.Error.WriteLine("cannot listen on 127.0.0.1:" + opt.Port + ": " + ex.Message);
				return 1;
			}
			Console.Error.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + opt.Port + ", handing on to MariaDB at " +
				(opt.MariaDbSocket ?? opt.MariaDbHost + ":" + opt.MariaDbPort));
			int next = 0;
			while (true)
			{
				var tcp = await listener.AcceptTcpClientAsync();
				var s = new Session(tcp, opt, Interlocked.Increment(ref next));
				_ = Task.Run(s.Run);
			}
		}
	}
}
