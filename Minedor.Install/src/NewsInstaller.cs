/*
 * Sets up a SQL Server database and an ASP.NET site's Web.config as a custom action run by the
 * installer framework. Install first creates a fresh database named by the "DataBase" parameter
 * and a killspid procedure in master. It then detaches that database and attaches the data and log
 * files shipped under the "Path" folder in its place, and only after that writes the connection
 * settings into Web.config. Every SQL statement goes through ExecuteSql, which connects with the
 * "Server", "User" and "Pwd" parameters, and each step appends a timestamped line to SetupLog.rtf,
 * with failures prefixed by "! ".
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using Microsoft.Win32;
using System.IO;
using System.Data.SqlClient;
using System.Diagnostics;

namespace Minedor.Install
{
	/// <summary>
	/// NewsInstaller 的摘要说明。
	/// </summary>
	// 这个属性指该类中包含自定义的installer。
	[RunInstaller(true)]
	public class NewsInstaller : Installer
	{

		/// <summary>
		/// Holds designer-managed components; InitializeComponent adds none, so it stays null and
		/// Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NewsInstaller()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		/// <summary>
		///  安装
		/// </summary>
		/// <param name="stateSaver"></param>
		public override void Install(IDictionary stateSaver)
		{
			//调用父类的install
			base.Install (stateSaver);

			// RegWebConfig runs only when InstallSystem succeeds.
			if(!InstallSystem())
			{
				// Throwing here makes the installer framework fail the install, whereas a failure
				// in RegWebConfig below is only logged.
				throw new InstallException("安装数据库失败");
			}

			RegWebConfig();
		}

		//安装系统
		private bool InstallSystem()
		{
			bool isCheckouted = true;

			//搭建数据库
			isCheckouted = CreateDataBase();

			if(isCheckouted)
				return true;
			else
				return false;
		}

		//创建数据库
		private bool CreateDataBase()
		{
			bool isChecked = true;
			bool isCheckedAdd = true;

			//创建数据库
			isCheckedAdd = AddDataBase();
			// Attach runs even when AddDataBase failed, so both outcomes reach the log; the result
			// is true only when both steps return true.
			isChecked = AttachDataBase();

			if(isCheckedAdd && isChecked != false)
				return true;
			else
				return false;
		}

		//添加数据库
		protected bool AddDataBase()
		{
			// The name is read from the install context in each method rather than stored, so a
			// "DataBase" parameter must be supplied before Install runs.
			string dataBaseName = this.Context.Parameters["DataBase"];

			try
			{
				// Drops any database with this name and creates an empty one; the name is
				// quote-escaped inside the N'' literal and bracket-escaped inside [], e.g. a]b
				// becomes [a]]b].
				if(!ExecuteSql("master","IF EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = N'" + EscapeLiteral(dataBaseName) + "') DROP DATABASE [" + EscapeIdentifier(dataBaseName) + "] " + " CREATE DATABASE [" + EscapeIdentifier(dataBaseName) + "]")) throw new Exception("执行SQL语句失败");
				if(!ExecuteSql("master","if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[killspid]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[killspid]")) throw new Exception("执行SQL语句失败");
				// killspid takes a database name of up to 20 characters, builds a cursor over
				// sysprocesses with dynamic SQL, and issues kill for every session whose dbid
				// matches that database.
				if(!ExecuteSql("master","CREATE PROCEDURE killspid ( @dbname varchar(20)) AS BEGIN  DECLARE @sql nvarchar(500) DECLARE @spid int SET @sql='declare getspid cursor for select spid from sysprocesses where dbid=db_id('''+@dbname+''')' EXECUTE (@sql) OPEN getspid  FETCH NEXT FROM getspid INTO @spid  WHILE @@fetch_status<>-1   BEGIN   EXECUTE('kill '+@spid)   FETCH NEXT FROM getspid INTO @spid   END  CLOSE getspid  DEALLOCATE getspid END")) throw new Exception("执行SQL语句失败");
				CreateLog(DateTime.Now.ToString() +"  创建数据库成功\r\n");
				return true;
			}
			catch(Exception ex)
			{
				CreateLog("! " + DateTime.Now.ToString() +"  创建数据库失败:" + ex.Message + "\r\n");
				return false;
			}
		}

		/// <summary>
		/// 附加数据库
		/// </summary>
		/// <returns></returns>
		private bool AttachDataBase()
		{
			string dataBaseName = this.Context.Parameters["DataBase"];
			string sourcePath = this.Context.Parameters["Path"];

			try 
			{
				// Adds a trailing backslash so the paths below join correctly, e.g. C:\Site
				// becomes C:\Site\.
				sourcePath = sourcePath.EndsWith(@"\") ? sourcePath : sourcePath + @"\";
				string filename1 = sourcePath + "Data\\ObraLioSystem_Data.MDF";
				string filename2 = sourcePath + "Data\\ObraLioSystem_Log.LDF";
				
				// The database just created by AddDataBase is detached so its name is free for
				// sp_attach_db; if detaching fails, the attach is not tried.
				if(!ExecuteSql("master", "EXEC sp_detach_db @dbname = '"+EscapeLiteral(dataBaseName)+"'")) throw new Exception("执行SQL语句失败");
				string sqlText = "EXEC sp_attach_db @dbname = '" + EscapeLiteral(dataBaseName)+"', @filename1 = '"+EscapeLiteral(filename1)+"'"+",@filename2="+"'"+EscapeLiteral(filename2)+"'";
				if(!ExecuteSql("master",sqlText)) throw new Exception("执行SQL语句失败");
			    CreateLog(DateTime.Now.ToString() +"  附加数据库成功\r\n");
				return true;
			}
			catch(Exception ex)
			{
				CreateLog("! " + DateTime.Now.ToString() +"  附加数据库失败:" + ex.Message + "\r\n");
				return false;
			}
		}

		private static string EscapeLiteral(string value)
		{
			// Doubles single quotes for use inside a T-SQL string literal, e.g. O'Hara becomes
			// O''Hara; null is returned unchanged.
			return value == null ? value : value.Replace("'", "''");
		}

		private static string EscapeIdentifier(string value)
		{
			// Doubles closing brackets for use inside a [ ] quoted identifier; null is returned
			// unchanged.
			return value == null ? value : value.Replace("]", "]]");
		}

		/// <summary>
		/// 执行某一字符串内的sql语句，返回执行是否成功
		/// </summary>
		/// <param name="dataBaseName">数据库名称</param>
		/// <param name="sql">执行的sql语句</param>
		/// <returns></returns>
		protected bool ExecuteSql(string dataBaseName,string sql)
		{
			//数据库相关
			SqlConnection conn=new SqlConnection();
			// Always connects to master first and then switches with ChangeDatabase, so a missing
			// target database shows up as a false return.
			conn.ConnectionString=string.Format("server={0}; user id={1}; password={2}; Database=master", this.Context.Parameters["Server"], this.Context.Parameters["User"], this.Context.Parameters["Pwd"]);
			SqlCommand cmd = new SqlCommand(sql,conn);
			try
			{
				cmd.Connection.Open();
				cmd.Connection.ChangeDatabase(dataBaseName);
				cmd.ExecuteNonQuery();
				return true;
			}
			catch
			{
				// Any error from connecting, switching database or running the statement is
				// swallowed, so callers learn only that the statement failed, not why.
				return false;
			}
			finally
			{
					cmd.Connection.Close();
			}
		}


		//向web.config注册数据库连接字符串
		private bool RegWebConfig()
		{
			string sourcePath = this.Context.Parameters["Path"];

			sourcePath = sourcePath.EndsWith(@"\") ? sourcePath : sourcePath + @"\";
			string configPath = sourcePath + "Web.config";
			string sourceText="";

			try
			{
				//取出读写配置权限
				File.SetAttributes(configPath,FileAttributes.Normal);

				//配置web.config
				StreamReader sr = new StreamReader(configPath);
				sourceText = sr.ReadToEnd();
				sr.Close();
				// Replaces every <$strconn$> placeholder with an add element holding user,
				// password, database and server; if no placeholder exists the file is rewritten
				// unchanged.
				sourceText = sourceText.Replace("<$strconn$>",("<add key=\"strConn\" value=\"uid=" + this.Context.Parameters["User"] + ";pwd=" + this.Context.Parameters["Pwd"] + ";database=" + this.Context.Parameters["DataBase"] + ";server=" + this.Context.Parameters["Server"]+ "\"></add>"));

				// Passing false overwrites the file instead of appending to it.
				StreamWriter rw = new StreamWriter(configPath,false);
				rw.Write(sourceText);
				rw.Flush();
				rw.Close();

				CreateLog(DateTime.Now.ToString() +"  自动配置web.config成功\r\n");
				return true;
			}
			catch(Exception ex)
			{
				CreateLog("! " + DateTime.Now.ToString() +"  自动配置web.config失败:" + ex.Message + "\r\n");
				return false;
			}
		}

		//修复客户端脚本
		private bool RepairDotNetJs()
		{
			FileInfo fi = new FileInfo(Environment.SystemDirectory);
			// The Directory of a FileInfo built from the system directory is its parent, e.g.
			// C:\WINDOWS\system32 gives C:\WINDOWS, which holds the Microsoft.NET\Framework
			// folder.
			string systemParent = fi.Directory.FullName;
			string regiisFile = systemParent + @"\Microsoft.NET\Framework\v1.1.4322\aspnet_regiis.exe";

			try
			{
				Process p = new Process();
				ProcessStartInfo psi = new ProcessStartInfo(regiisFile);
				// The -c switch makes aspnet_regiis install the ASP.NET client-side script files.
				psi.Arguments = " -c";
				psi.WindowStyle = ProcessWindowStyle.Hidden;
				p.StartInfo = psi;
				p.Start();
				// Waiting for the tool to exit means the success line is logged only after it has
				// finished.
				p.WaitForExit();
				p.Close();
				
				CreateLog(DateTime.Now.ToString() +"  修复客户端脚本成功\r\n");
				return true;
			}
			catch(Exception ex)
			{
				CreateLog("! " + DateTime.Now.ToString() +"  修复客户端脚本失败:" + ex.Message + "\r\n");
				return false;
			}
		}

		//打开安装日志
		private void openSetupLog()
		{
			string sourcePath = this.Context.Parameters["Path"];

			if(!sourcePath.EndsWith(@"\"))sourcePath += @"\";

			string filename = sourcePath + "Web.config";

			// Starts Web.config through the shell, opening it in whatever program is associated
			// with the file type; any failure is ignored.
			try
			{
				Process p =new Process();
				ProcessStartInfo psi = new ProcessStartInfo(filename);
				psi.WindowStyle = ProcessWindowStyle.Normal;
				p.StartInfo = psi;
				p.Start();
			}
			catch
			{

			}
		}

		/// <summary>
		/// 生成安装日志
		/// </summary>
		/// <param name="textValue"></param>
		/// <returns></returns>
		private bool CreateLog(string textValue)
		{
			string sourcePath = this.Context.Parameters["Path"];

			sourcePath = sourcePath.EndsWith(@"\") ? sourcePath : sourcePath + @"\";
			// Every step appends to this one file in the install folder, so lines accumulate
			// across repeated installs.
			string filename = sourcePath + @"SetupLog.rtf";

			try
			{
				// The true flag appends, and GB2312 keeps the Chinese messages readable; if
				// writing fails, the method returns false and that message is lost.
				StreamWriter rw = new StreamWriter(filename,true,System.Text.Encoding.GetEncoding("GB2312"));
				rw.Write(textValue);
				rw.Flush();
				rw.Close();

				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}
	}
}
