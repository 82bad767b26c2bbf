/*
 * Prepares the up_checkUserLogin command with two VarChar input parameters, @UserName and
 * @Pasword. Each is exposed through a property that reads or writes the parameter's Value. The
 * constructor calls InitCommand, then ConfigParameter adds both parameters to m_cmd, each starting
 * as DBNull. The class declares no output parameter, so none of its fields holds a result.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class up_checkUserLogin : BaseExecute
	{
		public up_checkUserLogin()
		{
			InitCommand("up_checkUserLogin");
			ConfigParameter();
		}

		SqlParameter parameterUserName;
		public string UserName
		{
			// Both getters cast the initial DBNull to string and throw until a value is set.
			get{ return (string)parameterUserName.Value; }
			set{ parameterUserName.Value = value; }
		}
		SqlParameter parameterPasword;
		public string Pasword
		{
			get{ return (string)parameterPasword.Value; }
			set{ parameterPasword.Value = value; }
		}
		public void ConfigParameter()
		{
			//OK read parameter in SP: UserName
			parameterUserName = new SqlParameter();
			parameterUserName.ParameterName = "@UserName";
			parameterUserName.SqlDbType = SqlDbType.VarChar;
			// Both values are capped at 100 characters; a longer string is cut to its first 100
			// before it is sent.
			parameterUserName.Size = 100;
			parameterUserName.Direction = ParameterDirection.Input;
			parameterUserName.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterUserName);

			//OK read parameter in SP: Pasword
			parameterPasword = new SqlParameter();
			parameterPasword.ParameterName = "@Pasword";
			parameterPasword.SqlDbType = SqlDbType.VarChar;
			parameterPasword.Size = 100;
			parameterPasword.Direction = ParameterDirection.Input;
			parameterPasword.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterPasword);
		}
	}
}
