/*
 * Prepares the SystemTemplateDelete command with one input parameter, @TemplateName, which the
 * TemplateName property reads and writes. The constructor calls InitCommand with the command name,
 * then ConfigParameter adds the parameter to m_cmd with a starting value of DBNull.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class SystemTemplateDelete : BaseExecute
	{
		public SystemTemplateDelete()
		{
			InitCommand("SystemTemplateDelete");
			ConfigParameter();
		}

		SqlParameter paraTemplateName;
		public string TemplateName
		{
			// Read only after a set; the initial DBNull makes this string cast throw.
			get{ return (string)paraTemplateName.Value; }
			set{ paraTemplateName.Value = value; }
		}
		public void ConfigParameter()
		{
			//OK read parameter in SP: TemplateName
			paraTemplateName = new SqlParameter();
			paraTemplateName.ParameterName = "@TemplateName";
			paraTemplateName.SqlDbType = SqlDbType.VarChar;
			paraTemplateName.Size = 50;
			paraTemplateName.Direction = ParameterDirection.Input;
			paraTemplateName.Value = DBNull.Value;
			m_cmd.Parameters.Add(paraTemplateName);
		}
	}
}
