/*
 * Prepares the SystemTemplateUpdate command with the same five input parameters as the insert
 * wrapper: name, view name, description, picture and in-use flag. Each property is a thin view
 * over one SqlParameter's Value, so writes take effect on m_cmd at once. The constructor calls
 * InitCommand before ConfigParameter, which builds the parameters and adds them to m_cmd. Each
 * parameter starts as DBNull.Value, so an unset property is sent as NULL rather than left out.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class SystemTemplateUpdate : BaseExecute
	{
		public SystemTemplateUpdate()
		{
			InitCommand("SystemTemplateUpdate");
			ConfigParameter();
		}

		SqlParameter paraTemplateName;
		/// <summary>
		/// Reading before setting casts the initial DBNull to string and throws
		/// InvalidCastException.
		/// </summary>
		public string TemplateName
		{
			get{ return (string)paraTemplateName.Value; }
			set{ paraTemplateName.Value = value; }
		}
		SqlParameter paraTemplateViewName;
		public string TemplateViewName
		{
			get{ return (string)paraTemplateViewName.Value; }
			set{ paraTemplateViewName.Value = value; }
		}
		SqlParameter paraTemplateDescription;
		public string TemplateDescription
		{
			get{ return (string)paraTemplateDescription.Value; }
			set{ paraTemplateDescription.Value = value; }
		}
		SqlParameter paraTemplatePic;
		public string TemplatePic
		{
			get{ return (string)paraTemplatePic.Value; }
			set{ paraTemplatePic.Value = value; }
		}
		SqlParameter paraInUse;
		public bool InUse
		{
			// The bool unboxing throws while Value is still DBNull.
			get{ return (bool)paraInUse.Value; }
			set{ paraInUse.Value = value; }
		}
		/// <summary>
		/// Runs once from the constructor; calling it again would add duplicate-named parameters to
		/// m_cmd and rebind the fields to the new ones.
		/// </summary>
		public void ConfigParameter()
		{
			//OK read parameter in SP: TemplateName
			paraTemplateName = new SqlParameter();
			paraTemplateName.ParameterName = "@TemplateName";
			paraTemplateName.SqlDbType = SqlDbType.VarChar;
			// Text beyond 50 characters is cut when sent; a 55-character name is sent as its first
			// 50.
			paraTemplateName.Size = 50;
			paraTemplateName.Direction = ParameterDirection.Input;
			paraTemplateName.Value = DBNull.Value;
			m_cmd.Parameters.Add(paraTemplateName);

			//OK read parameter in SP: TemplateViewName
			paraTemplateViewName = new SqlParameter();
			paraTemplateViewName.ParameterName = "@TemplateViewName";
			paraTemplateViewName.SqlDbType = SqlDbType.VarChar;
			paraTemplateViewName.Size = 50;
			paraTemplateViewName.Direction = ParameterDirection.Input;
			paraTemplateViewName.Value = DBNull.Value;
			m_cmd.Parameters.Add(paraTemplateViewName);

			//OK read parameter in SP: TemplateDescription
			paraTemplateDescription = new SqlParameter();
			paraTemplateDescription.ParameterName = "@TemplateDescription";
			paraTemplateDescription.SqlDbType = SqlDbType.VarChar;
			// The description is capped at 1000 characters and the picture at 100 (set below);
			// longer values are cut.
			paraTemplateDescription.Size = 1000;
			paraTemplateDescription.Direction = ParameterDirection.Input;
			paraTemplateDescription.Value = DBNull.Value;
			m_cmd.Parameters.Add(paraTemplateDescription);

			//OK read parameter in SP: TemplatePic
			paraTemplatePic = new SqlParameter();
			paraTemplatePic.ParameterName = "@TemplatePic";
			paraTemplatePic.SqlDbType = SqlDbType.VarChar;
			paraTemplatePic.Size = 100;
			paraTemplatePic.Direction = ParameterDirection.Input;
			paraTemplatePic.Value = DBNull.Value;
			m_cmd.Parameters.Add(paraTemplatePic);

			//OK read parameter in SP: InUse
			//data=bit,datatype=bit,RefAlias=[IN]InUse
			paraInUse = new SqlParameter();
			paraInUse.ParameterName = "@InUse";
			// The bit parameter carries true as 1 and false as 0.
			paraInUse.SqlDbType = SqlDbType.Bit;
			paraInUse.Size = 1;
			paraInUse.Direction = ParameterDirection.Input;
			paraInUse.Value = DBNull.Value;
			m_cmd.Parameters.Add(paraInUse);
		}
	}
}
