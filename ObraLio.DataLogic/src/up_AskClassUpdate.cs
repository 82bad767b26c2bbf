/*
 * Prepares the up_AskClassUpdate command with seven input parameters: RowID, class type, ParID,
 * TaxisID, IsHot, IsGroom and MetaKey. In contrast to the insert wrapper, @RowID is an input that
 * the caller supplies. Each property reads or writes one SqlParameter's Value. The constructor
 * calls InitCommand before ConfigParameter adds the parameters to m_cmd. Every parameter starts as
 * DBNull, so any property left unset is sent as NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class up_AskClassUpdate : BaseExecute
	{
		public up_AskClassUpdate()
		{
			InitCommand("up_AskClassUpdate");
			ConfigParameter();
		}

		SqlParameter parameterRowID;
		/// <summary>
		/// RowID is an input here; reading it before a set unboxes DBNull to int and throws.
		/// </summary>
		public int RowID
		{
			get{ return (int)parameterRowID.Value; }
			set{ parameterRowID.Value = value; }
		}
		SqlParameter parameterClassType;
		public string ClassType
		{
			// Each getter casts Value directly, so it throws InvalidCastException until its
			// property has been set.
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
		/// The byte flags travel as tinyint, with a range of 0 to 255.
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
		/// The constructor calls this once; repeated calls would append duplicate-named parameters
		/// to m_cmd.
		/// </summary>
		public void ConfigParameter()
		{
			//OK read parameter in SP: RowID
			//data=int,datatype=int,RefAlias=[IN]RowID
			parameterRowID = new SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = SqlDbType.Int;
			parameterRowID.Size = 4;
			parameterRowID.Direction = ParameterDirection.Input;
			// Unlike the insert wrapper, RowID is an input with a DBNull start.
			parameterRowID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterRowID);

			//OK read parameter in SP: ClassType
			parameterClassType = new SqlParameter();
			parameterClassType.ParameterName = "@ClassType";
			parameterClassType.SqlDbType = SqlDbType.VarChar;
			// Class type is cut at 100 characters when sent, and MetaKey at 1000; a 1200-character
			// MetaKey is sent as its first 1000.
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
			parameterMetaKey.Size = 1000;
			parameterMetaKey.Direction = ParameterDirection.Input;
			parameterMetaKey.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterMetaKey);
		}
	}
}
