/*
 * Prepares the up_AskClassInsert command. @RowID is an output parameter, and six input parameters
 * carry the class type, ParID, TaxisID, IsHot, IsGroom and MetaKey. Each property is a thin view
 * over one SqlParameter's Value. The constructor calls InitCommand and then ConfigParameter, which
 * adds all seven parameters to m_cmd. Input parameters start as DBNull, so any property left unset
 * is sent as NULL. RowID has no starting value and is filled by the command.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class up_AskClassInsert : BaseExecute
	{
		public up_AskClassInsert()
		{
			InitCommand("up_AskClassInsert");
			ConfigParameter();
		}

		/// <summary>
		/// RowID is the command's output. Read it only after the command has run, because before
		/// that Value is null and the int unboxing throws.
		/// </summary>
		SqlParameter parameterRowID;
		public int RowID
		{
			get{ return (int)parameterRowID.Value; }
			set{ parameterRowID.Value = value; }
		}
		SqlParameter parameterClassType;
		public string ClassType
		{
			// The string and int getters throw while their parameter still holds the initial
			// DBNull.
			get{ return (string)parameterClassType.Value; }
			set{ parameterClassType.Value = value; }
		}
		SqlParameter parameterParID;
		public int ParID
		{
			get{ return (int)parameterParID.Value; }
			set{ parameterParID.Value = value; }
		}
		SqlParameter parameterTaxisID;
		public int TaxisID
		{
			get{ return (int)parameterTaxisID.Value; }
			set{ parameterTaxisID.Value = value; }
		}
		SqlParameter parameterIsHot;
		/// <summary>
		/// IsHot and IsGroom are bytes sent as tinyint, so they take values from 0 to 255.
		/// </summary>
		public byte IsHot
		{
			get{ return (byte)parameterIsHot.Value; }
			set{ parameterIsHot.Value = value; }
		}
		SqlParameter parameterIsGroom;
		public byte IsGroom
		{
			get{ return (byte)parameterIsGroom.Value; }
			set{ parameterIsGroom.Value = value; }
		}
		SqlParameter parameterMetaKey;
		public string MetaKey
		{
			get{ return (string)parameterMetaKey.Value; }
			set{ parameterMetaKey.Value = value; }
		}
		/// <summary>
		/// Runs once from the constructor; a second call would add another set of same-named
		/// parameters to m_cmd.
		/// </summary>
		public void ConfigParameter()
		{
			//OK read parameter in SP: RowID
			//data=int,datatype=int,RefAlias=[OUT]RowID
			parameterRowID = new SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = SqlDbType.Int;
			parameterRowID.Size = 4;
			// Output direction: the value comes back from the command, so none is assigned here.
			parameterRowID.Direction = ParameterDirection.Output;
			m_cmd.Parameters.Add(parameterRowID);

			//OK read parameter in SP: ClassType
			parameterClassType = new SqlParameter();
			parameterClassType.ParameterName = "@ClassType";
			parameterClassType.SqlDbType = SqlDbType.VarChar;
			// A class type longer than 100 characters is cut when sent; 130 characters become the
			// first 100.
			parameterClassType.Size = 100;
			parameterClassType.Direction = ParameterDirection.Input;
			parameterClassType.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterClassType);

			//OK read parameter in SP: ParID
			//data=int,datatype=int,RefAlias=[IN]ParID
			parameterParID = new SqlParameter();
			parameterParID.ParameterName = "@ParID";
			parameterParID.SqlDbType = SqlDbType.Int;
			parameterParID.Size = 4;
			parameterParID.Direction = ParameterDirection.Input;
			parameterParID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterParID);

			//OK read parameter in SP: TaxisID
			//data=int,datatype=int,RefAlias=[IN]TaxisID
			parameterTaxisID = new SqlParameter();
			parameterTaxisID.ParameterName = "@TaxisID";
			parameterTaxisID.SqlDbType = SqlDbType.Int;
			parameterTaxisID.Size = 4;
			parameterTaxisID.Direction = ParameterDirection.Input;
			parameterTaxisID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterTaxisID);

			//OK read parameter in SP: IsHot
			//data=tinyint,datatype=tinyint,RefAlias=[IN]IsHot
			parameterIsHot = new SqlParameter();
			parameterIsHot.ParameterName = "@IsHot";
			parameterIsHot.SqlDbType = SqlDbType.TinyInt;
			parameterIsHot.Size = 1;
			parameterIsHot.Direction = ParameterDirection.Input;
			parameterIsHot.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterIsHot);

			//OK read parameter in SP: IsGroom
			//data=tinyint,datatype=tinyint,RefAlias=[IN]IsGroom
			parameterIsGroom = new SqlParameter();
			parameterIsGroom.ParameterName = "@IsGroom";
			parameterIsGroom.SqlDbType = SqlDbType.TinyInt;
			parameterIsGroom.Size = 1;
			parameterIsGroom.Direction = ParameterDirection.Input;
			parameterIsGroom.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterIsGroom);

			//OK read parameter in SP: MetaKey
			parameterMetaKey = new SqlParameter();
			parameterMetaKey.ParameterName = "@MetaKey";
			parameterMetaKey.SqlDbType = SqlDbType.VarChar;
			// MetaKey allows up to 1000 characters; longer text is cut to that length.
			parameterMetaKey.Size = 1000;
			parameterMetaKey.Direction = ParameterDirection.Input;
			parameterMetaKey.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterMetaKey);
		}
	}
}
