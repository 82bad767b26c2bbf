/*
 * Prepares the SystemTemplateByPK command with one input parameter, @TemplateName. The
 * TemplateName property reads and writes that parameter's Value directly. The constructor names
 * the command before ConfigParameter adds the parameter to m_cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class SystemTemplateByPK : BaseExecute
	{
		public SystemTemplateByPK()
		{
			InitCommand("SystemTemplateByPK");
			ConfigParameter();
		}

		SqlParameter paraTemplateName;
		public string TemplateName
		{
			// Value stays DBNull until set, and casting DBNull to string throws
			// InvalidCastException.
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
