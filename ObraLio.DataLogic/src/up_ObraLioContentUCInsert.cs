/*
 * Wraps one call to up_ObraLioContentUCInsert. The constructor hands the procedure name to
 * InitCommand and then registers one SqlParameter per property on the inherited m_cmd. Each
 * property is a thin view over its parameter's Value: setting it changes what the next execution
 * sends, and reading it returns what is stored now. Inputs start as DBNull.Value and are sent as
 * SQL NULL unless set. RowID is the single output and holds a value only after the command has
 * run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ObraLio.DataLogic
{
	/// <summary>
	/// Builds a call to up_ObraLioContentUCInsert. It has the same parameter set, types and sizes as
	/// up_ObraLioContentInsert, so changes to one procedure's signature need matching edits in both
	/// classes.
	/// </summary>
	public class up_ObraLioContentUCInsert: BaseExecute
	{
		/// <summary>
		/// Receives the key the procedure assigns. It has no Value until execution.
		/// </summary>
		private System.Data.SqlClient.SqlParameter parameterRowID;
		/// <summary>
		/// Each field from here on backs the input parameter of the same name and is created only
		/// inside ConfigParameter.
		/// </summary>
		private System.Data.SqlClient.SqlParameter parameterUse_Username;
		private System.Data.SqlClient.SqlParameter parameterUserName;
		private System.Data.SqlClient.SqlParameter parameterAskTime;
		private System.Data.SqlClient.SqlParameter parameterAskTitle;
		private System.Data.SqlClient.SqlParameter parameterAskContent;
		private System.Data.SqlClient.SqlParameter parameterAskState;
		private System.Data.SqlClient.SqlParameter parameterLastUpdate;
		private System.Data.SqlClient.SqlParameter parameterDelFlag;
		private System.Data.SqlClient.SqlParameter parameterDelTime;
		private System.Data.SqlClient.SqlParameter parameterAskIntegral;
		private System.Data.SqlClient.SqlParameter parameterViewCount;
		private System.Data.SqlClient.SqlParameter parameterAskClass;
		private System.Data.SqlClient.SqlParameter parameterIsTitle;
		private System.Data.SqlClient.SqlParameter parameterIsSiteTitle;
		private System.Data.SqlClient.SqlParameter parameterMood;
		private System.Data.SqlClient.SqlParameter parameterComment;

		/// <summary>
		/// InitCommand must receive the procedure name before ConfigParameter adds parameters to
		/// m_cmd. After construction, all seventeen parameters exist.
		/// </summary>
		public up_ObraLioContentUCInsert() : base()
		{
			InitCommand("up_ObraLioContentUCInsert");
			ConfigParameter();
		}
		/// <summary>
		/// Until execution Value is null, and unboxing it to Int32 throws NullReferenceException.
		/// If the procedure returns NULL, the stored DBNull makes the cast throw
		/// InvalidCastException instead.
		/// </summary>
		public Int32 RowID
		{
				get {return (Int32)parameterRowID.Value;}
				set {parameterRowID.Value = value;}
		}
		/// <summary>
		/// Capped by Size 50: SqlClient sends only the first 50 characters of a longer string, with
		/// no error.
		/// </summary>
		public String Use_Username
		{
				get {return (String)parameterUse_Username.Value;}
				set {parameterUse_Username.Value = value;}
		}
		public String UserName
		{
				get {return (String)parameterUserName.Value;}
				set {parameterUserName.Value = value;}
		}
		/// <summary>
		/// default(DateTime), year 1, falls below the SQL datetime range, so assigning it makes
		/// execution fail with a SqlDateTime overflow.
		/// </summary>
		public DateTime AskTime
		{
				get {return (DateTime)parameterAskTime.Value;}
				set {parameterAskTime.Value = value;}
		}
		/// <summary>
		/// NVarChar of size 100: a 150-character title reaches the procedure as its first 100
		/// characters.
		/// </summary>
		public String AskTitle
		{
				get {return (String)parameterAskTitle.Value;}
				set {parameterAskTitle.Value = value;}
		}
		/// <summary>
		/// Up to 4000 characters pass intact. Character 4001 onward is dropped when the parameter
		/// is sent.
		/// </summary>
		public String AskContent
		{
				get {return (String)parameterAskContent.Value;}
				set {parameterAskContent.Value = value;}
		}
		/// <summary>
		/// Getters cast straight from Value, so reading this before it is assigned throws
		/// InvalidCastException on the stored DBNull.Value.
		/// </summary>
		public Int32 AskState
		{
				get {return (Int32)parameterAskState.Value;}
				set {parameterAskState.Value = value;}
		}
		public DateTime LastUpdate
		{
				get {return (DateTime)parameterLastUpdate.Value;}
				set {parameterLastUpdate.Value = value;}
		}
		/// <summary>
		/// SQL tinyint and Byte both span 0 to 255, so every Byte the setter takes fits the
		/// parameter.
		/// </summary>
		public Byte DelFlag
		{
				get {return (Byte)parameterDelFlag.Value;}
				set {parameterDelFlag.Value = value;}
		}
		/// <summary>
		/// Once assigned, this property cannot return the parameter to NULL, because the setter
		/// takes a non-nullable DateTime. A new instance starts from DBNull again.
		/// </summary>
		public DateTime DelTime
		{
				get {return (DateTime)parameterDelTime.Value;}
				set {parameterDelTime.Value = value;}
		}
		public Int32 AskIntegral
		{
				get {return (Int32)parameterAskIntegral.Value;}
				set {parameterAskIntegral.Value = value;}
		}
		/// <summary>
		/// Int32 maps exactly onto SQL int, so no value set here can overflow the parameter.
		/// </summary>
		public Int32 ViewCount
		{
				get {return (Int32)parameterViewCount.Value;}
				set {parameterViewCount.Value = value;}
		}
		public Int32 AskClass
		{
				get {return (Int32)parameterAskClass.Value;}
				set {parameterAskClass.Value = value;}
		}
		public Byte IsTitle
		{
				get {return (Byte)parameterIsTitle.Value;}
				set {parameterIsTitle.Value = value;}
		}
		public Byte IsSiteTitle
		{
				get {return (Byte)parameterIsSiteTitle.Value;}
				set {parameterIsSiteTitle.Value = value;}
		}
		public String Mood
		{
				get {return (String)parameterMood.Value;}
				set {parameterMood.Value = value;}
		}
		/// <summary>
		/// Shares the 4000-character limit of AskContent.
		/// </summary>
		public String Comment
		{
				get {return (String)parameterComment.Value;}
				set {parameterComment.Value = value;}
		}

		/// <summary>
		/// Creates each parameter with name, SQL type, size and direction, gives every input
		/// DBNull.Value, and adds it to m_cmd. The constructor already runs it. Calling it again
		/// would swap in new field objects and add a second set of same-named parameters.
		/// </summary>
		public void ConfigParameter()
		{
			// This is the only Output parameter and the only one left without a starting Value.
			parameterRowID = new System.Data.SqlClient.SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = System.Data.SqlDbType.Int;
			parameterRowID.Size = 4;
			parameterRowID.Direction = System.Data.ParameterDirection.Output;
			m_cmd.Parameters.Add(parameterRowID);

			parameterUse_Username = new System.Data.SqlClient.SqlParameter();
			parameterUse_Username.ParameterName = "@Use_Username";
			parameterUse_Username.SqlDbType = System.Data.SqlDbType.NVarChar;
			parameterUse_Username.Size = 50;
			parameterUse_Username.Direction = System.Data.ParameterDirection.Input;
			// Seeding DBNull.Value, rather than null, is what lets an input that is never set
			// arrive as SQL NULL.
			parameterUse_Username.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterUse_Username);

			parameterUserName = new System.Data.SqlClient.SqlParameter();
			parameterUserName.ParameterName = "@UserName";
			parameterUserName.SqlDbType = System.Data.SqlDbType.NVarChar;
			parameterUserName.Size = 50;
			parameterUserName.Direction = System.Data.ParameterDirection.Input;
			parameterUserName.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterUserName);

			parameterAskTime = new System.Data.SqlClient.SqlParameter();
			parameterAskTime.ParameterName = "@AskTime";
			parameterAskTime.SqlDbType = System.Data.SqlDbType.DateTime;
			// Size does not bound fixed-width types such as datetime. Only the NVarChar sizes of
			// 50, 100 and 4000 cut string values.
			parameterAskTime.Size = 16;
			parameterAskTime.Direction = System.Data.ParameterDirection.Input;
			parameterAskTime.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterAskTime);

			parameterAskTitle = new System.Data.SqlClient.SqlParameter();
			parameterAskTitle.ParameterName = "@AskTitle";
			parameterAskTitle.SqlDbType = System.Data.SqlDbType.NVarChar;
			parameterAskTitle.Size = 100;
			parameterAskTitle.Direction = System.Data.ParameterDirection.Input;
			parameterAskTitle.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterAskTitle);

			parameterAskContent = new System.Data.SqlClient.SqlParameter();
			parameterAskContent.ParameterName = "@AskContent";
			parameterAskContent.SqlDbType = System.Data.SqlDbType.NVarChar;
			parameterAskContent.Size = 4000;
			parameterAskContent.Direction = System.Data.ParameterDirection.Input;
			parameterAskContent.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterAskContent);

			parameterAskState = new System.Data.SqlClient.SqlParameter();
			parameterAskState.ParameterName = "@AskState";
			parameterAskState.SqlDbType = System.Data.SqlDbType.Int;
			parameterAskState.Size = 4;
			parameterAskState.Direction = System.Data.ParameterDirection.Input;
			parameterAskState.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterAskState);

			parameterLastUpdate = new System.Data.SqlClient.SqlParameter();
			parameterLastUpdate.ParameterName = "@LastUpdate";
			parameterLastUpdate.SqlDbType = System.Data.SqlDbType.DateTime;
			parameterLastUpdate.Size = 16;
			parameterLastUpdate.Direction = System.Data.ParameterDirection.Input;
			parameterLastUpdate.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterLastUpdate);

			parameterDelFlag = new System.Data.SqlClient.SqlParameter();
			parameterDelFlag.ParameterName = "@DelFlag";
			// TinyInt pairs with the Byte properties DelFlag, IsTitle and IsSiteTitle.
			parameterDelFlag.SqlDbType = System.Data.SqlDbType.TinyInt;
			parameterDelFlag.Size = 1;
			parameterDelFlag.Direction = System.Data.ParameterDirection.Input;
			parameterDelFlag.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterDelFlag);

			parameterDelTime = new System.Data.SqlClient.SqlParameter();
			parameterDelTime.ParameterName = "@DelTime";
			parameterDelTime.SqlDbType = System.Data.SqlDbType.DateTime;
			parameterDelTime.Size = 16;
			parameterDelTime.Direction = System.Data.ParameterDirection.Input;
			parameterDelTime.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterDelTime);

			parameterAskIntegral = new System.Data.SqlClient.SqlParameter();
			parameterAskIntegral.ParameterName = "@AskIntegral";
			parameterAskIntegral.SqlDbType = System.Data.SqlDbType.Int;
			parameterAskIntegral.Size = 4;
			parameterAskIntegral.Direction = System.Data.ParameterDirection.Input;
			parameterAskIntegral.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterAskIntegral);

			parameterViewCount = new System.Data.SqlClient.SqlParameter();
			parameterViewCount.ParameterName = "@ViewCount";
			parameterViewCount.SqlDbType = System.Data.SqlDbType.Int;
			parameterViewCount.Size = 4;
			parameterViewCount.Direction = System.Data.ParameterDirection.Input;
			parameterViewCount.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterViewCount);

			parameterAskClass = new System.Data.SqlClient.SqlParameter();
			parameterAskClass.ParameterName = "@AskClass";
			parameterAskClass.SqlDbType = System.Data.SqlDbType.Int;
			parameterAskClass.Size = 4;
			parameterAskClass.Direction = System.Data.ParameterDirection.Input;
			parameterAskClass.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterAskClass);

			parameterIsTitle = new System.Data.SqlClient.SqlParameter();
			parameterIsTitle.ParameterName = "@IsTitle";
			parameterIsTitle.SqlDbType = System.Data.SqlDbType.TinyInt;
			parameterIsTitle.Size = 1;
			parameterIsTitle.Direction = System.Data.ParameterDirection.Input;
			parameterIsTitle.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterIsTitle);

			parameterIsSiteTitle = new System.Data.SqlClient.SqlParameter();
			parameterIsSiteTitle.ParameterName = "@IsSiteTitle";
			parameterIsSiteTitle.SqlDbType = System.Data.SqlDbType.TinyInt;
			parameterIsSiteTitle.Size = 1;
			parameterIsSiteTitle.Direction = System.Data.ParameterDirection.Input;
			parameterIsSiteTitle.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterIsSiteTitle);

			parameterMood = new System.Data.SqlClient.SqlParameter();
			parameterMood.ParameterName = "@Mood";
			parameterMood.SqlDbType = System.Data.SqlDbType.NVarChar;
			parameterMood.Size = 100;
			parameterMood.Direction = System.Data.ParameterDirection.Input;
			parameterMood.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterMood);

			parameterComment = new System.Data.SqlClient.SqlParameter();
			parameterComment.ParameterName = "@Comment";
			parameterComment.SqlDbType = System.Data.SqlDbType.NVarChar;
			parameterComment.Size = 4000;
			parameterComment.Direction = System.Data.ParameterDirection.Input;
			parameterComment.Value = DBNull.Value;
			// This is the last parameter added. A new procedure argument needs its own field,
			// property and block like this one.
			m_cmd.Parameters.Add(parameterComment);

		}
	}
}
