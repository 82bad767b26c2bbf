/*
 * Builds database connection strings from appSettings entries.
 */
using System;

namespace ObraLio.DataLogic
{
	public class BaseGetSqlConn
	{
		public BaseGetSqlConn()
		{
		}
		//获得数据库连接字符串
		public static string GetSqlConnString()
		{
			string sConnString;
			// A missing strConn key yields null here, and ToString then throws
			// NullReferenceException.
			sConnString = System.Configuration.ConfigurationSettings.AppSettings["strConn"].ToString();
			return sConnString;
		}

		//操作EXCELL数据库
		public static string getOleDbConn(string sFileName)
		{
			string sConnString;
			sConnString = System.Configuration.ConfigurationSettings.AppSettings["strOleDb"].ToString();
			// Every case-sensitive occurrence of the text fileName in the strOleDb template is
			// replaced with sFileName.
			sConnString=sConnString.Replace("fileName",sFileName);
			return sConnString;
		}
	}
}
