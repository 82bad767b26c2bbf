/*
 * Prepares the SystemTemplateInsert command with five input parameters: template name, view name,
 * description, picture and an in-use flag. Each public property reads or writes the Value of its
 * own SqlParameter field, so setting a property changes what m_cmd will send. The constructor
 * passes the command name to InitCommand and then calls ConfigParameter, which creates the
 * parameters and adds them to m_cmd. All five start as DBNull.Value, so a property left unset goes
 * to the database as NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class SystemTemplateInsert : BaseExecute
	{
		public SystemTemplateInsert()
		{
			InitCommand("SystemTemplateInsert");
			ConfigParameter();
		}

		SqlParameter paraTemplateName;
		/// <summary>
		/// Getters cast Value straight back. Read before any set, Value is still DBNull, and the
		/// string cast throws InvalidCastException.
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
			// Unboxing DBNull to bool throws, so read InUse only after assigning it.
			get{ return (bool)paraInUse.Value; }
			set{ paraInUse.Value = value; }
		}
		/// <summary>
		/// A second call would build a fresh set of parameters, add them to m_cmd beside the first
		/// set and repoint the fields; the constructor calls it once.
		/// </summary>
		public void ConfigParameter()
		{
			//OK read parameter in SP: TemplateName
			paraTemplateName = new SqlParameter();
			paraTemplateName.ParameterName = "@TemplateName";
			paraTemplateName.SqlDbType = SqlDbType.VarChar;
			// VarChar values longer than Size are cut when sent, so a 60-character name reaches
			// the command as its first 50 characters.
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
			// The description allows up to 1000 characters and the picture value up to 100; longer
			// input is cut the same way.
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
			// A bool maps to bit: true is sent as 1 and false as 0.
			paraInUse.SqlDbType = SqlDbType.Bit;
			paraInUse.Size = 1;
			paraInUse.Direction = ParameterDirection.Input;
			paraInUse.Value = DBNull.Value;
			m_cmd.Parameters.Add(paraInUse);
		}
	}
}
