/*
 * Wraps a set of SQL Server stored procedures, one small class per procedure, each derived from
 * BaseExecute. Every constructor passes the procedure name to InitCommand and then calls
 * ConfigParameter. ConfigParameter builds one SqlParameter per procedure argument, starts each
 * input at DBNull.Value and adds it to m_cmd.Parameters. The typed properties read and write the
 * Value of those same parameter objects, so a caller constructs the class, sets what it needs and
 * lets anything unset go to the procedure as SQL NULL. The two title insert procedures hand back
 * their new key through an output parameter, read through its property once the command has run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace ObraLio.DataLogic
{
	/// -------------------- Command up_User_TypeByAll --------------------
	
	public class up_User_TypeByAll : BaseExecute
	{
		#region Command initialization
		
		/// <summary>
		/// InitCommand is called before ConfigParameter in every constructor here, because
		/// ConfigParameter works on m_cmd, which InitCommand is given the procedure name for first.
		/// </summary>
		public up_User_TypeByAll()
		{
			InitCommand("up_User_TypeByAll");
			ConfigParameter();
		}
		#endregion
		
		#region Command Initialization
		/// <summary>
		/// Left empty: up_User_TypeByAll is sent with no parameters of its own. The constructor
		/// still calls it, in the same order as the classes that do add parameters.
		/// </summary>
		public void ConfigParameter ()
		{
		}
		#endregion
	}
	
	/// -------------------- Command up_User_TypeByPK --------------------
	
	public class up_User_TypeByPK : BaseExecute
	{
		#region Command initialization
		
		/// <summary>
		/// The order matters: ConfigParameter adds its parameter to m_cmd.Parameters, so calling it
		/// before InitCommand would touch m_cmd before the command is set up by name.
		/// </summary>
		public up_User_TypeByPK()
		{
			InitCommand("up_User_TypeByPK");
			ConfigParameter();
		}
		#endregion
		
		#region Private member variables
		/// <summary>
		/// Holds the same SqlParameter object that ConfigParameter adds to m_cmd, so the Type_ID
		/// property changes exactly what the command sends.
		/// </summary>
		private SqlParameter	parameterType_ID;
		#endregion
		
		#region Public interface for parameters
		/// <summary>
		/// The getter casts Value straight to string. Until the setter runs, Value is DBNull.Value,
		/// and that cast throws InvalidCastException, so read it only after setting it.
		/// </summary>
		public string Type_ID
		{
			get { return ((string)(parameterType_ID.Value)); }
			set { parameterType_ID.Value = value; }
		}
		#endregion
		
		#region Command Initialization
		public void ConfigParameter ()
		{
			parameterType_ID = new SqlParameter();
			parameterType_ID.ParameterName = "@Type_ID";
			parameterType_ID.SqlDbType = SqlDbType.VarChar;
			// A VarChar input with Size 6 sends at most six characters. For example, "ABCDEFGH" is
			// cut to "ABCDEF" before it reaches the procedure.
			parameterType_ID.Size = 6;
			parameterType_ID.Direction = ParameterDirection.Input;
			// Starting at DBNull.Value means a caller who never sets Type_ID still sends the
			// parameter, with the value SQL NULL.
			parameterType_ID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterType_ID);
		}
		#endregion
	}
	
	/// -------------------- Command up_User_TypeDelete --------------------
	
	public class up_User_TypeDelete : BaseExecute
	{
		#region Command initialization
		
		/// <summary>
		/// Same setup as up_User_TypeByPK but bound to up_User_TypeDelete. Each instance owns its
		/// own parameter objects, so values set on one command never leak into another.
		/// </summary>
		public up_User_TypeDelete()
		{
			InitCommand("up_User_TypeDelete");
			ConfigParameter();
		}
		#endregion
		
		#region Private member variables
		/// <summary>
		/// Reached only through the Type_ID property below and the one Add call in ConfigParameter.
		/// </summary>
		private SqlParameter	parameterType_ID;
		#endregion
		
		#region Public interface for parameters
		/// <summary>
		/// Reading before setting fails: Value still holds DBNull.Value, and the string cast throws
		/// InvalidCastException.
		/// </summary>
		public string Type_ID
		{
			get { return ((string)(parameterType_ID.Value)); }
			set { parameterType_ID.Value = value; }
		}
		#endregion
		
		#region Command Initialization
		public void ConfigParameter ()
		{
			parameterType_ID = new SqlParameter();
			parameterType_ID.ParameterName = "@Type_ID";
			parameterType_ID.SqlDbType = SqlDbType.VarChar;
			// The six-character limit matches the other @Type_ID parameters in this file, so
			// longer ids are truncated the same way here.
			parameterType_ID.Size = 6;
			parameterType_ID.Direction = ParameterDirection.Input;
			parameterType_ID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterType_ID);
		}
		#endregion
	}
	
	/// -------------------- Command up_User_TypeInsert --------------------
	
	public class up_User_TypeInsert : BaseExecute
	{
		#region Command initialization
		
		/// <summary>
		/// Twelve input parameters follow. Any property the caller leaves unset is sent as SQL
		/// NULL, so the procedure sees NULL for those columns rather than a default from C#.
		/// </summary>
		public up_User_TypeInsert()
		{
			InitCommand("up_User_TypeInsert");
			ConfigParameter();
		}
		#endregion
		
		#region Private member variables
		/// <summary>
		/// One field per procedure argument. Each is created and added to m_cmd.Parameters once in
		/// ConfigParameter; the properties below only replace its Value.
		/// </summary>
		private SqlParameter	parameterType_ID;
		private SqlParameter	parameterTypeName;
		private SqlParameter	parameterTypePicPath;
		private SqlParameter	parameterInceptPoint;
		private SqlParameter	parameterMoneyDownLoad;
		private SqlParameter	parameterMoneyBrower;
		private SqlParameter	parameterMoneyPublish;
		private SqlParameter	parameterCreateTime;
		private SqlParameter	parameterIsDelete_Flag;
		private SqlParameter	parameterDeleteTime;
		private SqlParameter	parameterUserRight;
		private SqlParameter	parameterObralioRight;
		#endregion
		
		#region Public interface for parameters
		/// <summary>
		/// Like every getter in this class, this one casts Value directly. Reading a property that
		/// was never set throws InvalidCastException, because the starting value is DBNull.Value.
		/// </summary>
		public string Type_ID
		{
			get { return ((string)(parameterType_ID.Value)); }
			set { parameterType_ID.Value = value; }
		}
		public string TypeName
		{
			get { return ((string)(parameterTypeName.Value)); }
			set { parameterTypeName.Value = value; }
		}
		public string TypePicPath
		{
			get { return ((string)(parameterTypePicPath.Value)); }
			set { parameterTypePicPath.Value = value; }
		}
		/// <summary>
		/// The setter boxes the int into Value and the getter unboxes it. That works after a set;
		/// at the DBNull.Value start, unboxing throws InvalidCastException.
		/// </summary>
		public int InceptPoint
		{
			get { return ((int)(parameterInceptPoint.Value)); }
			set { parameterInceptPoint.Value = value; }
		}
		/// <summary>
		/// A decimal getter needs Value to hold a boxed decimal. After MoneyDownLoad = 12.5m it
		/// returns 12.5m; before any set it throws InvalidCastException.
		/// </summary>
		public decimal MoneyDownLoad
		{
			get { return ((decimal)(parameterMoneyDownLoad.Value)); }
			set { parameterMoneyDownLoad.Value = value; }
		}
		public decimal MoneyBrower
		{
			get { return ((decimal)(parameterMoneyBrower.Value)); }
			set { parameterMoneyBrower.Value = value; }
		}
		public decimal MoneyPublish
		{
			get { return ((decimal)(parameterMoneyPublish.Value)); }
			set { parameterMoneyPublish.Value = value; }
		}
		public DateTime CreateTime
		{
			get { return ((DateTime)(parameterCreateTime.Value)); }
			set { parameterCreateTime.Value = value; }
		}
		/// <summary>
		/// A byte fits the TinyInt parameter exactly, so values 0 to 255 pass without conversion.
		/// </summary>
		public byte IsDelete_Flag
		{
			get { return ((byte)(parameterIsDelete_Flag.Value)); }
			set { parameterIsDelete_Flag.Value = value; }
		}
		/// <summary>
		/// A DateTime outside the SQL datetime range, such as DateTime.MinValue, fails when the
		/// command is sent. Leaving DeleteTime unset sends NULL instead.
		/// </summary>
		public DateTime DeleteTime
		{
			get { return ((DateTime)(parameterDeleteTime.Value)); }
			set { parameterDeleteTime.Value = value; }
		}
		public string UserRight
		{
			get { return ((string)(parameterUserRight.Value)); }
			set { parameterUserRight.Value = value; }
		}
		public string ObralioRight
		{
			get { return ((string)(parameterObralioRight.Value)); }
			set { parameterObralioRight.Value = value; }
		}
		#endregion
		
		#region Command Initialization
		/// <summary>
		/// Every block repeats the same steps: create the parameter, name it with the @ prefix, set
		/// type, size and direction, start at DBNull.Value, then add it to m_cmd.Parameters.
		/// Reordering the steps within a block changes nothing until the command is sent.
		/// </summary>
		public void ConfigParameter ()
		{
			parameterType_ID = new SqlParameter();
			parameterType_ID.ParameterName = "@Type_ID";
			parameterType_ID.SqlDbType = SqlDbType.VarChar;
			parameterType_ID.Size = 6;
			parameterType_ID.Direction = ParameterDirection.Input;
			parameterType_ID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterType_ID);
			
			parameterTypeName = new SqlParameter();
			parameterTypeName.ParameterName = "@TypeName";
			parameterTypeName.SqlDbType = SqlDbType.VarChar;
			// Up to 100 characters of TypeName are sent; anything beyond the hundredth character
			// is cut off.
			parameterTypeName.Size = 100;
			parameterTypeName.Direction = ParameterDirection.Input;
			parameterTypeName.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterTypeName);
			
			parameterTypePicPath = new SqlParameter();
			parameterTypePicPath.ParameterName = "@TypePicPath";
			parameterTypePicPath.SqlDbType = SqlDbType.VarChar;
			// The path string is limited to 200 characters on the way to the procedure.
			parameterTypePicPath.Size = 200;
			parameterTypePicPath.Direction = ParameterDirection.Input;
			parameterTypePicPath.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterTypePicPath);
			
			parameterInceptPoint = new SqlParameter();
			parameterInceptPoint.ParameterName = "@InceptPoint";
			parameterInceptPoint.SqlDbType = SqlDbType.Int;
			// For Int parameters Size 4 is the byte width of the type and does not limit the
			// value; any int is sent unchanged.
			parameterInceptPoint.Size = 4;
			parameterInceptPoint.Direction = ParameterDirection.Input;
			parameterInceptPoint.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterInceptPoint);
			
			parameterMoneyDownLoad = new SqlParameter();
			parameterMoneyDownLoad.ParameterName = "@MoneyDownLoad";
			parameterMoneyDownLoad.SqlDbType = SqlDbType.Decimal;
			parameterMoneyDownLoad.Size = 13;
			parameterMoneyDownLoad.Direction = ParameterDirection.Input;
			parameterMoneyDownLoad.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterMoneyDownLoad);
			
			parameterMoneyBrower = new SqlParameter();
			parameterMoneyBrower.ParameterName = "@MoneyBrower";
			parameterMoneyBrower.SqlDbType = SqlDbType.Decimal;
			parameterMoneyBrower.Size = 13;
			parameterMoneyBrower.Direction = ParameterDirection.Input;
			parameterMoneyBrower.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterMoneyBrower);
			
			parameterMoneyPublish = new SqlParameter();
			parameterMoneyPublish.ParameterName = "@MoneyPublish";
			parameterMoneyPublish.SqlDbType = SqlDbType.Decimal;
			parameterMoneyPublish.Size = 13;
			parameterMoneyPublish.Direction = ParameterDirection.Input;
			parameterMoneyPublish.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterMoneyPublish);
			
			parameterCreateTime = new SqlParameter();
			parameterCreateTime.ParameterName = "@CreateTime";
			parameterCreateTime.SqlDbType = SqlDbType.DateTime;
			parameterCreateTime.Size = 16;
			parameterCreateTime.Direction = ParameterDirection.Input;
			parameterCreateTime.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterCreateTime);
			
			parameterIsDelete_Flag = new SqlParameter();
			parameterIsDelete_Flag.ParameterName = "@IsDelete_Flag";
			// TinyInt pairs with the byte property, so no value from the setter can fall outside
			// its range.
			parameterIsDelete_Flag.SqlDbType = SqlDbType.TinyInt;
			parameterIsDelete_Flag.Size = 1;
			parameterIsDelete_Flag.Direction = ParameterDirection.Input;
			parameterIsDelete_Flag.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterIsDelete_Flag);
			
			parameterDeleteTime = new SqlParameter();
			parameterDeleteTime.ParameterName = "@DeleteTime";
			parameterDeleteTime.SqlDbType = SqlDbType.DateTime;
			parameterDeleteTime.Size = 16;
			parameterDeleteTime.Direction = ParameterDirection.Input;
			parameterDeleteTime.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterDeleteTime);
			
			parameterUserRight = new SqlParameter();
			parameterUserRight.ParameterName = "@UserRight";
			// NVarChar keeps Unicode text, unlike the VarChar parameters above. Size 4000 is the
			// largest fixed nvarchar length, so strings up to 4000 characters are sent whole and
			// longer ones are cut at 4000.
			parameterUserRight.SqlDbType = SqlDbType.NVarChar;
			parameterUserRight.Size = 4000;
			parameterUserRight.Direction = ParameterDirection.Input;
			parameterUserRight.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterUserRight);
			
			parameterObralioRight = new SqlParameter();
			parameterObralioRight.ParameterName = "@ObralioRight";
			// Set up the same way as @UserRight: NVarChar, 4000 characters, starting at SQL NULL.
			parameterObralioRight.SqlDbType = SqlDbType.NVarChar;
			parameterObralioRight.Size = 4000;
			parameterObralioRight.Direction = ParameterDirection.Input;
			parameterObralioRight.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterObralioRight);
		}
		#endregion
	}
	
	/// -------------------- Command up_User_TypeUpdate --------------------
	
	public class up_User_TypeUpdate : BaseExecute
	{
		#region Command initialization
		
		public up_User_TypeUpdate()
		{
			InitCommand("up_User_TypeUpdate");
			ConfigParameter();
		}
		#endregion
		
		#region Private member variables
		/// <summary>
		/// Mirrors the insert class field for field. Nothing is shared between the two classes, so
		/// a change to one parameter definition must be made in both.
		/// </summary>
		private SqlParameter	parameterType_ID;
		private SqlParameter	parameterTypeName;
		private SqlParameter	parameterTypePicPath;
		private SqlParameter	parameterInceptPoint;
		private SqlParameter	parameterMoneyDownLoad;
		private SqlParameter	parameterMoneyBrower;
		private SqlParameter	parameterMoneyPublish;
		private SqlParameter	parameterCreateTime;
		private SqlParameter	parameterIsDelete_Flag;
		private SqlParameter	parameterDeleteTime;
		private SqlParameter	parameterUserRight;
		private SqlParameter	parameterObralioRight;
		#endregion
		
		#region Public interface for parameters
		/// <summary>
		/// Unset properties are not skipped: each one still goes to up_User_TypeUpdate as SQL NULL,
		/// so the procedure receives NULL for every value the caller did not assign.
		/// </summary>
		public string Type_ID
		{
			get { return ((string)(parameterType_ID.Value)); }
			set { parameterType_ID.Value = value; }
		}
		public string TypeName
		{
			get { return ((string)(parameterTypeName.Value)); }
			set { parameterTypeName.Value = value; }
		}
		public string TypePicPath
		{
			get { return ((string)(parameterTypePicPath.Value)); }
			set { parameterTypePicPath.Value = value; }
		}
		public int InceptPoint
		{
			get { return ((int)(parameterInceptPoint.Value)); }
			set { parameterInceptPoint.Value = value; }
		}
		public decimal MoneyDownLoad
		{
			get { return ((decimal)(parameterMoneyDownLoad.Value)); }
			set { parameterMoneyDownLoad.Value = value; }
		}
		public decimal MoneyBrower
		{
			get { return ((decimal)(parameterMoneyBrower.Value)); }
			set { parameterMoneyBrower.Value = value; }
		}
		public decimal MoneyPublish
		{
			get { return ((decimal)(parameterMoneyPublish.Value)); }
			set { parameterMoneyPublish.Value = value; }
		}
		public DateTime CreateTime
		{
			get { return ((DateTime)(parameterCreateTime.Value)); }
			set { parameterCreateTime.Value = value; }
		}
		/// <summary>
		/// Read back only what was set earlier; the getter unboxes to byte and throws
		/// InvalidCastException while Value is still DBNull.Value.
		/// </summary>
		public byte IsDelete_Flag
		{
			get { return ((byte)(parameterIsDelete_Flag.Value)); }
			set { parameterIsDelete_Flag.Value = value; }
		}
		public DateTime DeleteTime
		{
			get { return ((DateTime)(parameterDeleteTime.Value)); }
			set { parameterDeleteTime.Value = value; }
		}
		public string UserRight
		{
			get { return ((string)(parameterUserRight.Value)); }
			set { parameterUserRight.Value = value; }
		}
		public string ObralioRight
		{
			get { return ((string)(parameterObralioRight.Value)); }
			set { parameterObralioRight.Value = value; }
		}
		#endregion
		
		#region Command Initialization
		/// <summary>
		/// The block order and settings match up_User_TypeInsert.ConfigParameter exactly, so both
		/// procedures receive the same parameter names, types and lengths.
		/// </summary>
		public void ConfigParameter ()
		{
			parameterType_ID = new SqlParameter();
			parameterType_ID.ParameterName = "@Type_ID";
			parameterType_ID.SqlDbType = SqlDbType.VarChar;
			// As in the other user-type commands, only the first six characters of Type_ID are
			// sent.
			parameterType_ID.Size = 6;
			parameterType_ID.Direction = ParameterDirection.Input;
			parameterType_ID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterType_ID);
			
			parameterTypeName = new SqlParameter();
			parameterTypeName.ParameterName = "@TypeName";
			parameterTypeName.SqlDbType = SqlDbType.VarChar;
			parameterTypeName.Size = 100;
			parameterTypeName.Direction = ParameterDirection.Input;
			parameterTypeName.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterTypeName);
			
			parameterTypePicPath = new SqlParameter();
			parameterTypePicPath.ParameterName = "@TypePicPath";
			parameterTypePicPath.SqlDbType = SqlDbType.VarChar;
			parameterTypePicPath.Size = 200;
			parameterTypePicPath.Direction = ParameterDirection.Input;
			parameterTypePicPath.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterTypePicPath);
			
			parameterInceptPoint = new SqlParameter();
			parameterInceptPoint.ParameterName = "@InceptPoint";
			parameterInceptPoint.SqlDbType = SqlDbType.Int;
			parameterInceptPoint.Size = 4;
			parameterInceptPoint.Direction = ParameterDirection.Input;
			parameterInceptPoint.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterInceptPoint);
			
			parameterMoneyDownLoad = new SqlParameter();
			parameterMoneyDownLoad.ParameterName = "@MoneyDownLoad";
			parameterMoneyDownLoad.SqlDbType = SqlDbType.Decimal;
			parameterMoneyDownLoad.Size = 13;
			parameterMoneyDownLoad.Direction = ParameterDirection.Input;
			parameterMoneyDownLoad.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterMoneyDownLoad);
			
			parameterMoneyBrower = new SqlParameter();
			parameterMoneyBrower.ParameterName = "@MoneyBrower";
			parameterMoneyBrower.SqlDbType = SqlDbType.Decimal;
			parameterMoneyBrower.Size = 13;
			parameterMoneyBrower.Direction = ParameterDirection.Input;
			parameterMoneyBrower.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterMoneyBrower);
			
			parameterMoneyPublish = new SqlParameter();
			parameterMoneyPublish.ParameterName = "@MoneyPublish";
			parameterMoneyPublish.SqlDbType = SqlDbType.Decimal;
			parameterMoneyPublish.Size = 13;
			parameterMoneyPublish.Direction = ParameterDirection.Input;
			parameterMoneyPublish.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterMoneyPublish);
			
			parameterCreateTime = new SqlParameter();
			parameterCreateTime.ParameterName = "@CreateTime";
			parameterCreateTime.SqlDbType = SqlDbType.DateTime;
			parameterCreateTime.Size = 16;
			parameterCreateTime.Direction = ParameterDirection.Input;
			parameterCreateTime.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterCreateTime);
			
			parameterIsDelete_Flag = new SqlParameter();
			parameterIsDelete_Flag.ParameterName = "@IsDelete_Flag";
			parameterIsDelete_Flag.SqlDbType = SqlDbType.TinyInt;
			parameterIsDelete_Flag.Size = 1;
			parameterIsDelete_Flag.Direction = ParameterDirection.Input;
			parameterIsDelete_Flag.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterIsDelete_Flag);
			
			parameterDeleteTime = new SqlParameter();
			parameterDeleteTime.ParameterName = "@DeleteTime";
			parameterDeleteTime.SqlDbType = SqlDbType.DateTime;
			parameterDeleteTime.Size = 16;
			parameterDeleteTime.Direction = ParameterDirection.Input;
			parameterDeleteTime.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterDeleteTime);
			
			parameterUserRight = new SqlParameter();
			parameterUserRight.ParameterName = "@UserRight";
			parameterUserRight.SqlDbType = SqlDbType.NVarChar;
			// Same 4000-character Unicode limit as in the insert class.
			parameterUserRight.Size = 4000;
			parameterUserRight.Direction = ParameterDirection.Input;
			parameterUserRight.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterUserRight);
			
			parameterObralioRight = new SqlParameter();
			parameterObralioRight.ParameterName = "@ObralioRight";
			parameterObralioRight.SqlDbType = SqlDbType.NVarChar;
			parameterObralioRight.Size = 4000;
			parameterObralioRight.Direction = ParameterDirection.Input;
			parameterObralioRight.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterObralioRight);
		}
		#endregion
	}
	
	/// -------------------- Command up_UserTitleListByAll --------------------
	
	public class up_UserTitleListByAll : BaseExecute
	{
		#region Command initialization
		
		/// <summary>
		/// Another procedure without arguments; its empty ConfigParameter adds nothing to
		/// m_cmd.Parameters.
		/// </summary>
		public up_UserTitleListByAll()
		{
			InitCommand("up_UserTitleListByAll");
			ConfigParameter();
		}
		#endregion
		
		#region Command Initialization
		/// <summary>
		/// Empty because up_UserTitleListByAll is sent with no parameters of its own.
		/// </summary>
		public void ConfigParameter ()
		{
		}
		#endregion
	}
	
	/// -------------------- Command up_UserTitleListByPK --------------------
	
	public class up_UserTitleListByPK : BaseExecute
	{
		#region Command initialization
		
		public up_UserTitleListByPK()
		{
			InitCommand("up_UserTitleListByPK");
			ConfigParameter();
		}
		#endregion
		
		#region Private member variables
		private SqlParameter	parameterRowID;
		#endregion
		
		#region Public interface for parameters
		/// <summary>
		/// The int getter unboxes Value. Before RowID is assigned, Value is DBNull.Value and the
		/// unbox throws InvalidCastException.
		/// </summary>
		public int RowID
		{
			get { return ((int)(parameterRowID.Value)); }
			set { parameterRowID.Value = value; }
		}
		#endregion
		
		#region Command Initialization
		/// <summary>
		/// A single Int input starting at DBNull.Value; if RowID is never set, the procedure
		/// receives NULL.
		/// </summary>
		public void ConfigParameter ()
		{
			parameterRowID = new SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = SqlDbType.Int;
			parameterRowID.Size = 4;
			parameterRowID.Direction = ParameterDirection.Input;
			parameterRowID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterRowID);
		}
		#endregion
	}
	
	/// -------------------- Command up_UserTitleListByType --------------------
	
	public class up_UserTitleListByType : BaseExecute
	{
		#region Command initialization
		
		public up_UserTitleListByType()
		{
			InitCommand("up_UserTitleListByType");
			ConfigParameter();
		}
		#endregion
		
		#region Private member variables
		private SqlParameter	parameterTypeID;
		#endregion
		
		#region Public interface for parameters
		/// <summary>
		/// TypeID = 3 stores a boxed 3 in the parameter; reading it before any assignment throws
		/// InvalidCastException.
		/// </summary>
		public int TypeID
		{
			get { return ((int)(parameterTypeID.Value)); }
			set { parameterTypeID.Value = value; }
		}
		#endregion
		
		#region Command Initialization
		public void ConfigParameter ()
		{
			parameterTypeID = new SqlParameter();
			parameterTypeID.ParameterName = "@TypeID";
			parameterTypeID.SqlDbType = SqlDbType.Int;
			parameterTypeID.Size = 4;
			parameterTypeID.Direction = ParameterDirection.Input;
			parameterTypeID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterTypeID);
		}
		#endregion
	}
	
	/// -------------------- Command up_UserTitleListDelete --------------------
	
	public class up_UserTitleListDelete : BaseExecute
	{
		#region Command initialization
		
		public up_UserTitleListDelete()
		{
			InitCommand("up_UserTitleListDelete");
			ConfigParameter();
		}
		#endregion
		
		#region Private member variables
		private SqlParameter	parameterRowID;
		#endregion
		
		#region Public interface for parameters
		public int RowID
		{
			get { return ((int)(parameterRowID.Value)); }
			set { parameterRowID.Value = value; }
		}
		#endregion
		
		#region Command Initialization
		public void ConfigParameter ()
		{
			parameterRowID = new SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = SqlDbType.Int;
			parameterRowID.Size = 4;
			parameterRowID.Direction = ParameterDirection.Input;
			parameterRowID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterRowID);
		}
		#endregion
	}
	
	/// -------------------- Command up_UserTitleListInsert --------------------
	
	public class up_UserTitleListInsert : BaseExecute
	{
		#region Command initialization
		
		public up_UserTitleListInsert()
		{
			InitCommand("up_UserTitleListInsert");
			ConfigParameter();
		}
		#endregion
		
		#region Private member variables
		private SqlParameter	parameterRowID;
		private SqlParameter	parameterTitleType;
		private SqlParameter	parameterUpLeavl;
		private SqlParameter	parameterDownLeavl;
		private SqlParameter	parameterTitleName;
		#endregion
		
		#region Public interface for parameters
		public int RowID
		{
			get { return ((int)(parameterRowID.Value)); }
			set { parameterRowID.Value = value; }
		}
		public int TitleType
		{
			get { return ((int)(parameterTitleType.Value)); }
			set { parameterTitleType.Value = value; }
		}
		/// <summary>
		/// UpLeavl and DownLeavl are plain Int inputs; this class applies no check on how one
		/// relates to the other.
		/// </summary>
		public int UpLeavl
		{
			get { return ((int)(parameterUpLeavl.Value)); }
			set { parameterUpLeavl.Value = value; }
		}
		public int DownLeavl
		{
			get { return ((int)(parameterDownLeavl.Value)); }
			set { parameterDownLeavl.Value = value; }
		}
		public string TitleName
		{
			get { return ((string)(parameterTitleName.Value)); }
			set { parameterTitleName.Value = value; }
		}
		#endregion
		
		#region Command Initialization
		public void ConfigParameter ()
		{
			parameterRowID = new SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = SqlDbType.Int;
			parameterRowID.Size = 4;
			// Output direction lets the procedure fill in @RowID. Nothing assigns a Value here,
			// unlike every input in this file.
			parameterRowID.Direction = ParameterDirection.Output;
			m_cmd.Parameters.Add(parameterRowID);
			
			parameterTitleType = new SqlParameter();
			parameterTitleType.ParameterName = "@TitleType";
			parameterTitleType.SqlDbType = SqlDbType.Int;
			parameterTitleType.Size = 4;
			parameterTitleType.Direction = ParameterDirection.Input;
			parameterTitleType.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterTitleType);
			
			parameterUpLeavl = new SqlParameter();
			parameterUpLeavl.ParameterName = "@UpLeavl";
			parameterUpLeavl.SqlDbType = SqlDbType.Int;
			parameterUpLeavl.Size = 4;
			parameterUpLeavl.Direction = ParameterDirection.Input;
			parameterUpLeavl.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterUpLeavl);
			
			parameterDownLeavl = new SqlParameter();
			parameterDownLeavl.ParameterName = "@DownLeavl";
			parameterDownLeavl.SqlDbType = SqlDbType.Int;
			parameterDownLeavl.Size = 4;
			parameterDownLeavl.Direction = ParameterDirection.Input;
			parameterDownLeavl.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterDownLeavl);
			
			parameterTitleName = new SqlParameter();
			parameterTitleName.ParameterName = "@TitleName";
			parameterTitleName.SqlDbType = SqlDbType.VarChar;
			// TitleName is cut to its first 50 characters when sent.
			parameterTitleName.Size = 50;
			parameterTitleName.Direction = ParameterDirection.Input;
			parameterTitleName.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterTitleName);
		}
		#endregion
	}
	
	/// -------------------- Command up_UserTitleListUpdate --------------------
	
	public class up_UserTitleListUpdate : BaseExecute
	{
		#region Command initialization
		
		public up_UserTitleListUpdate()
		{
			InitCommand("up_UserTitleListUpdate");
			ConfigParameter();
		}
		#endregion
		
		#region Private member variables
		private SqlParameter	parameterRowID;
		private SqlParameter	parameterTitleType;
		private SqlParameter	parameterUpLeavl;
		private SqlParameter	parameterDownLeavl;
		private SqlParameter	parameterTitleName;
		#endregion
		
		#region Public interface for parameters
		/// <summary>
		/// Here RowID must be assigned before the command runs; it starts as DBNull.Value, so
		/// reading it first throws InvalidCastException.
		/// </summary>
		public int RowID
		{
			get { return ((int)(parameterRowID.Value)); }
			set { parameterRowID.Value = value; }
		}
		public int TitleType
		{
			get { return ((int)(parameterTitleType.Value)); }
			set { parameterTitleType.Value = value; }
		}
		public int UpLeavl
		{
			get { return ((int)(parameterUpLeavl.Value)); }
			set { parameterUpLeavl.Value = value; }
		}
		public int DownLeavl
		{
			get { return ((int)(parameterDownLeavl.Value)); }
			set { parameterDownLeavl.Value = value; }
		}
		public string TitleName
		{
			get { return ((string)(parameterTitleName.Value)); }
			set { parameterTitleName.Value = value; }
		}
		#endregion
		
		#region Command Initialization
		public void ConfigParameter ()
		{
			parameterRowID = new SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = SqlDbType.Int;
			parameterRowID.Size = 4;
			// The one direction change from up_UserTitleListInsert: the caller supplies RowID
			// instead of reading it back.
			parameterRowID.Direction = ParameterDirection.Input;
			parameterRowID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterRowID);
			
			parameterTitleType = new SqlParameter();
			parameterTitleType.ParameterName = "@TitleType";
			parameterTitleType.SqlDbType = SqlDbType.Int;
			parameterTitleType.Size = 4;
			parameterTitleType.Direction = ParameterDirection.Input;
			parameterTitleType.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterTitleType);
			
			parameterUpLeavl = new SqlParameter();
			parameterUpLeavl.ParameterName = "@UpLeavl";
			parameterUpLeavl.SqlDbType = SqlDbType.Int;
			parameterUpLeavl.Size = 4;
			parameterUpLeavl.Direction = ParameterDirection.Input;
			parameterUpLeavl.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterUpLeavl);
			
			parameterDownLeavl = new SqlParameter();
			parameterDownLeavl.ParameterName = "@DownLeavl";
			parameterDownLeavl.SqlDbType = SqlDbType.Int;
			parameterDownLeavl.Size = 4;
			parameterDownLeavl.Direction = ParameterDirection.Input;
			parameterDownLeavl.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterDownLeavl);
			
			parameterTitleName = new SqlParameter();
			parameterTitleName.ParameterName = "@TitleName";
			parameterTitleName.SqlDbType = SqlDbType.VarChar;
			parameterTitleName.Size = 50;
			parameterTitleName.Direction = ParameterDirection.Input;
			parameterTitleName.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterTitleName);
		}
		#endregion
	}
	
	/// -------------------- Command up_UserTitleTypeByAll --------------------
	
	public class up_UserTitleTypeByAll : BaseExecute
	{
		#region Command initialization
		
		/// <summary>
		/// No-argument procedure; after InitCommand the empty ConfigParameter adds nothing.
		/// </summary>
		public up_UserTitleTypeByAll()
		{
			InitCommand("up_UserTitleTypeByAll");
			ConfigParameter();
		}
		#endregion
		
		#region Command Initialization
		public void ConfigParameter ()
		{
		}
		#endregion
	}
	
	/// -------------------- Command up_UserTitleTypeByPK --------------------
	
	public class up_UserTitleTypeByPK : BaseExecute
	{
		#region Command initialization
		
		public up_UserTitleTypeByPK()
		{
			InitCommand("up_UserTitleTypeByPK");
			ConfigParameter();
		}
		#endregion
		
		#region Private member variables
		private SqlParameter	parameterUserTitleID;
		#endregion
		
		#region Public interface for parameters
		/// <summary>
		/// Assign before reading: the getter unboxes Value, which is DBNull.Value until set.
		/// </summary>
		public int UserTitleID
		{
			get { return ((int)(parameterUserTitleID.Value)); }
			set { parameterUserTitleID.Value = value; }
		}
		#endregion
		
		#region Command Initialization
		public void ConfigParameter ()
		{
			parameterUserTitleID = new SqlParameter();
			parameterUserTitleID.ParameterName = "@UserTitleID";
			parameterUserTitleID.SqlDbType = SqlDbType.Int;
			parameterUserTitleID.Size = 4;
			parameterUserTitleID.Direction = ParameterDirection.Input;
			parameterUserTitleID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterUserTitleID);
		}
		#endregion
	}
	
	/// -------------------- Command up_UserTitleTypeDelete --------------------
	
	public class up_UserTitleTypeDelete : BaseExecute
	{
		#region Command initialization
		
		public up_UserTitleTypeDelete()
		{
			InitCommand("up_UserTitleTypeDelete");
			ConfigParameter();
		}
		#endregion
		
		#region Private member variables
		private SqlParameter	parameterUserTitleID;
		#endregion
		
		#region Public interface for parameters
		public int UserTitleID
		{
			get { return ((int)(parameterUserTitleID.Value)); }
			set { parameterUserTitleID.Value = value; }
		}
		#endregion
		
		#region Command Initialization
		/// <summary>
		/// One Int input; an unset UserTitleID reaches up_UserTitleTypeDelete as NULL.
		/// </summary>
		public void ConfigParameter ()
		{
			parameterUserTitleID = new SqlParameter();
			parameterUserTitleID.ParameterName = "@UserTitleID";
			parameterUserTitleID.SqlDbType = SqlDbType.Int;
			parameterUserTitleID.Size = 4;
			parameterUserTitleID.Direction = ParameterDirection.Input;
			parameterUserTitleID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterUserTitleID);
		}
		#endregion
	}
	
	/// -------------------- Command up_UserTitleTypeInsert --------------------
	
	public class up_UserTitleTypeInsert : BaseExecute
	{
		#region Command initialization
		
		public up_UserTitleTypeInsert()
		{
			InitCommand("up_UserTitleTypeInsert");
			ConfigParameter();
		}
		#endregion
		
		#region Private member variables
		private SqlParameter	parameterUserTitleID;
		private SqlParameter	parameterUserTitleName;
		#endregion
		
		#region Public interface for parameters
		public int UserTitleID
		{
			get { return ((int)(parameterUserTitleID.Value)); }
			set { parameterUserTitleID.Value = value; }
		}
		public string UserTitleName
		{
			get { return ((string)(parameterUserTitleName.Value)); }
			set { parameterUserTitleName.Value = value; }
		}
		#endregion
		
		#region Command Initialization
		public void ConfigParameter ()
		{
			parameterUserTitleID = new SqlParameter();
			parameterUserTitleID.ParameterName = "@UserTitleID";
			parameterUserTitleID.SqlDbType = SqlDbType.Int;
			parameterUserTitleID.Size = 4;
			// Output direction, as with @RowID in up_UserTitleListInsert: the procedure writes the
			// key and the property reads it back.
			parameterUserTitleID.Direction = ParameterDirection.Output;
			m_cmd.Parameters.Add(parameterUserTitleID);
			
			parameterUserTitleName = new SqlParameter();
			parameterUserTitleName.ParameterName = "@UserTitleName";
			parameterUserTitleName.SqlDbType = SqlDbType.VarChar;
			// At most 50 characters of UserTitleName are sent; longer names are cut.
			parameterUserTitleName.Size = 50;
			parameterUserTitleName.Direction = ParameterDirection.Input;
			parameterUserTitleName.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterUserTitleName);
		}
		#endregion
	}
}
