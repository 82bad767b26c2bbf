/*
 * Wraps one stored-procedure call whose 55 input parameters make up a user record, and gives each
 * parameter a typed property. The constructor passes the procedure name to InitCommand from
 * BaseExecute. It then calls ConfigParameter, which builds every SqlParameter, sets it to
 * DBNull.Value and adds it to the inherited m_cmd.Parameters collection. Each property reads or
 * writes the Value of its own parameter object, so the command and the properties share these
 * objects and hold no separate copy of the data. A caller sets the properties it needs before the
 * command runs, and any property left unset goes out as SQL NULL.
 */
namespace ObraLio.DataLogic
{
	using System;
	using System.Data;
	/// <summary>
	/// Derives from BaseExecute, which supplies m_cmd and InitCommand; this class uses no other
	/// base member. All the state it adds is the set of parameter fields below.
	/// </summary>
	public class up_User_MstUpdate : BaseExecute
	{
		#region Fields
		/// <summary>
		/// Each field holds one SqlParameter that sits in m_cmd.Parameters from the constructor on.
		/// The fields are declared in the same order in which ConfigParameter creates and adds
		/// them, from RowID to Del_Flag. Keeping that order when adding a parameter makes the two
		/// lists easy to compare.
		/// </summary>
		private System.Data.SqlClient.SqlParameter parameterRowID;
		/// <summary>
		/// Like every field here, this one is assigned only in ConfigParameter. Before that call it
		/// is null, so a property used too early would throw NullReferenceException; the
		/// constructor rules that out by calling ConfigParameter at once.
		/// </summary>
		private System.Data.SqlClient.SqlParameter parameterUsername;
		private System.Data.SqlClient.SqlParameter parameterType_ID;
		private System.Data.SqlClient.SqlParameter parameterPowerPwd;
		private System.Data.SqlClient.SqlParameter parameterQuestion;
		private System.Data.SqlClient.SqlParameter parameterAnswer;
		private System.Data.SqlClient.SqlParameter parameterCard_Type;
		private System.Data.SqlClient.SqlParameter parameterCardID;
		private System.Data.SqlClient.SqlParameter parameterSex;
		private System.Data.SqlClient.SqlParameter parameterHeadPic_Type;
		private System.Data.SqlClient.SqlParameter parameterEmailBack;
		private System.Data.SqlClient.SqlParameter parameterHeadPicCustom;
		private System.Data.SqlClient.SqlParameter parameterPhoto;
		private System.Data.SqlClient.SqlParameter parameterNominate;
		private System.Data.SqlClient.SqlParameter parameterLoginTimes;
		private System.Data.SqlClient.SqlParameter parameterLoginLastIP;
		private System.Data.SqlClient.SqlParameter parameterLoginLastTime;
		private System.Data.SqlClient.SqlParameter parameterModifyPwdTime;
		private System.Data.SqlClient.SqlParameter parameterIsAudit_Flag;
		private System.Data.SqlClient.SqlParameter parameterAuditer;
		private System.Data.SqlClient.SqlParameter parameterAuditTime;
		private System.Data.SqlClient.SqlParameter parameterPoint;
		private System.Data.SqlClient.SqlParameter parameterEMoneyCount;
		private System.Data.SqlClient.SqlParameter parameterEMoneyCurrent;
		private System.Data.SqlClient.SqlParameter parameterEMoneyInputLast;
		private System.Data.SqlClient.SqlParameter parameterEMoneyInputTime;
		private System.Data.SqlClient.SqlParameter parameterNetName;
		private System.Data.SqlClient.SqlParameter parameterRealName;
		private System.Data.SqlClient.SqlParameter parameterAreaProvince;
		private System.Data.SqlClient.SqlParameter parameterAreaCity;
		private System.Data.SqlClient.SqlParameter parameterAreaAddress;
		private System.Data.SqlClient.SqlParameter parameterAreaPosttlCode;
		private System.Data.SqlClient.SqlParameter parameterPhoneCode;
		private System.Data.SqlClient.SqlParameter parameterPhoneMobile;
		private System.Data.SqlClient.SqlParameter parameterBirthday;
		private System.Data.SqlClient.SqlParameter parameterQQ;
		private System.Data.SqlClient.SqlParameter parameterMSN;
		private System.Data.SqlClient.SqlParameter parameterUC;
		private System.Data.SqlClient.SqlParameter parameterPoPo;
		private System.Data.SqlClient.SqlParameter parameterDegree_Type;
		private System.Data.SqlClient.SqlParameter parameterEarning_Type;
		private System.Data.SqlClient.SqlParameter parameterAnimal_Type;
		private System.Data.SqlClient.SqlParameter parameterBlood_Type;
		private System.Data.SqlClient.SqlParameter parameterStar_Type;
		private System.Data.SqlClient.SqlParameter parameterJob;
		private System.Data.SqlClient.SqlParameter parameterCompany;
		private System.Data.SqlClient.SqlParameter parameterSchool;
		private System.Data.SqlClient.SqlParameter parameterFavourate;
		private System.Data.SqlClient.SqlParameter parameterSpecial;
		private System.Data.SqlClient.SqlParameter parameterSign;
		private System.Data.SqlClient.SqlParameter parameterHomePage;
		private System.Data.SqlClient.SqlParameter parameterBlog;
		private System.Data.SqlClient.SqlParameter parameterRemark;
		private System.Data.SqlClient.SqlParameter parameterTitle_Type;
		/// <summary>
		/// Last of the 55 parameter fields and the last one added to the command.
		/// </summary>
		private System.Data.SqlClient.SqlParameter parameterDel_Flag;
		#endregion

		#region Constructor
		/// <summary>
		/// After construction every parameter exists, is in m_cmd.Parameters and holds
		/// DBNull.Value. The object is ready for its properties to be set without any further setup
		/// call.
		/// </summary>
		public up_User_MstUpdate() : base()
		{
			// Runs first and passes the procedure name, which is the same text as the class name.
			// ConfigParameter, called next, adds to m_cmd.Parameters, so m_cmd must be usable by
			// the time that second call runs.
			InitCommand("up_User_MstUpdate");
			// Must follow InitCommand, because it writes into m_cmd as soon as it starts.
			ConfigParameter();
		}
		#endregion

		#region Properties
		/// <summary>
		/// The setter boxes the int into the parameter's Value, and the getter unboxes it with a
		/// direct cast. Reading before any set throws InvalidCastException, because Value is still
		/// DBNull.Value. Every value-type property below works the same way, and none of them can
		/// put the parameter back to NULL once it has been set, since an int, short, byte, decimal
		/// or DateTime cannot hold null.
		/// </summary>
		public int RowID
		{
			set{parameterRowID.Value = value;}
			get{return (int)parameterRowID.Value;}
		}
		/// <summary>
		/// String properties accept null and store it as it is, which is not the same as the unset
		/// DBNull.Value state. Reading back then yields null instead of throwing. Reading a string
		/// property that was never set still throws InvalidCastException, since DBNull.Value is not
		/// a string.
		/// </summary>
		public string Username
		{
			set{parameterUsername.Value = value;}
			get{return (string)parameterUsername.Value;}
		}
		/// <summary>
		/// Shares the pattern of the other string properties; its parameter allows only 6
		/// characters.
		/// </summary>
		public string Type_ID
		{
			set{parameterType_ID.Value = value;}
			get{return (string)parameterType_ID.Value;}
		}
		public string PowerPwd
		{
			set{parameterPowerPwd.Value = value;}
			get{return (string)parameterPowerPwd.Value;}
		}
		public string Question
		{
			set{parameterQuestion.Value = value;}
			get{return (string)parameterQuestion.Value;}
		}
		public string Answer
		{
			set{parameterAnswer.Value = value;}
			get{return (string)parameterAnswer.Value;}
		}
		/// <summary>
		/// Exposed as short while its parameter is typed SqlDbType.Int. The boxed object stays a
		/// short, so the getter's (short) cast works on what this setter stored. Every short value
		/// from -32768 to 32767 fits the SQL int range.
		/// </summary>
		public short Card_Type
		{
			set{parameterCard_Type.Value = value;}
			get{return (short)parameterCard_Type.Value;}
		}
		public string CardID
		{
			set{parameterCardID.Value = value;}
			get{return (string)parameterCardID.Value;}
		}
		/// <summary>
		/// Same short-to-Int pairing as Card_Type.
		/// </summary>
		public short Sex
		{
			set{parameterSex.Value = value;}
			get{return (short)parameterSex.Value;}
		}
		/// <summary>
		/// Same short-to-Int pairing as Card_Type.
		/// </summary>
		public short HeadPic_Type
		{
			set{parameterHeadPic_Type.Value = value;}
			get{return (short)parameterHeadPic_Type.Value;}
		}
		public string EmailBack
		{
			set{parameterEmailBack.Value = value;}
			get{return (string)parameterEmailBack.Value;}
		}
		public string HeadPicCustom
		{
			set{parameterHeadPicCustom.Value = value;}
			get{return (string)parameterHeadPicCustom.Value;}
		}
		public string Photo
		{
			set{parameterPhoto.Value = value;}
			get{return (string)parameterPhoto.Value;}
		}
		public string Nominate
		{
			set{parameterNominate.Value = value;}
			get{return (string)parameterNominate.Value;}
		}
		/// <summary>
		/// A plain int carried by an Int parameter, so no narrowing or widening happens between the
		/// property and the parameter.
		/// </summary>
		public int LoginTimes
		{
			set{parameterLoginTimes.Value = value;}
			get{return (int)parameterLoginTimes.Value;}
		}
		/// <summary>
		/// String of up to 50 characters; the value is stored unchanged and only cut when sent.
		/// </summary>
		public string LoginLastIP
		{
			set{parameterLoginLastIP.Value = value;}
			get{return (string)parameterLoginLastIP.Value;}
		}
		/// <summary>
		/// Sent as SqlDbType.DateTime. The SQL datetime type covers a narrower range than .NET
		/// DateTime, so a value such as DateTime.MinValue is rejected when the command runs, not
		/// when the property is set.
		/// </summary>
		public DateTime LoginLastTime
		{
			set{parameterLoginLastTime.Value = value;}
			get{return (DateTime)parameterLoginLastTime.Value;}
		}
		public DateTime ModifyPwdTime
		{
			set{parameterModifyPwdTime.Value = value;}
			get{return (DateTime)parameterModifyPwdTime.Value;}
		}
		/// <summary>
		/// A byte matches the TinyInt parameter exactly: both cover 0 to 255, so any value the
		/// property accepts also fits the parameter.
		/// </summary>
		public byte IsAudit_Flag
		{
			set{parameterIsAudit_Flag.Value = value;}
			get{return (byte)parameterIsAudit_Flag.Value;}
		}
		public string Auditer
		{
			set{parameterAuditer.Value = value;}
			get{return (string)parameterAuditer.Value;}
		}
		/// <summary>
		/// DateTime property with the same range limit as LoginLastTime.
		/// </summary>
		public DateTime AuditTime
		{
			set{parameterAuditTime.Value = value;}
			get{return (DateTime)parameterAuditTime.Value;}
		}
		public int Point
		{
			set{parameterPoint.Value = value;}
			get{return (int)parameterPoint.Value;}
		}
		/// <summary>
		/// First of three decimal properties. The setter stores the C# decimal unchanged in Value,
		/// and the getter casts it straight back.
		/// </summary>
		public decimal EMoneyCount
		{
			set{parameterEMoneyCount.Value = value;}
			get{return (decimal)parameterEMoneyCount.Value;}
		}
		public decimal EMoneyCurrent
		{
			set{parameterEMoneyCurrent.Value = value;}
			get{return (decimal)parameterEMoneyCurrent.Value;}
		}
		public decimal EMoneyInputLast
		{
			set{parameterEMoneyInputLast.Value = value;}
			get{return (decimal)parameterEMoneyInputLast.Value;}
		}
		/// <summary>
		/// DateTime property; the same unset and range rules apply as for LoginLastTime.
		/// </summary>
		public DateTime EMoneyInputTime
		{
			set{parameterEMoneyInputTime.Value = value;}
			get{return (DateTime)parameterEMoneyInputTime.Value;}
		}
		/// <summary>
		/// The string parameters from here to PoPo have 50- to 500-character limits, set per
		/// parameter in ConfigParameter.
		/// </summary>
		public string NetName
		{
			set{parameterNetName.Value = value;}
			get{return (string)parameterNetName.Value;}
		}
		public string RealName
		{
			set{parameterRealName.Value = value;}
			get{return (string)parameterRealName.Value;}
		}
		public string AreaProvince
		{
			set{parameterAreaProvince.Value = value;}
			get{return (string)parameterAreaProvince.Value;}
		}
		public string AreaCity
		{
			set{parameterAreaCity.Value = value;}
			get{return (string)parameterAreaCity.Value;}
		}
		public string AreaAddress
		{
			set{parameterAreaAddress.Value = value;}
			get{return (string)parameterAreaAddress.Value;}
		}
		/// <summary>
		/// Uses the name as it stands; its parameter allows only 6 characters.
		/// </summary>
		public string AreaPosttlCode
		{
			set{parameterAreaPosttlCode.Value = value;}
			get{return (string)parameterAreaPosttlCode.Value;}
		}
		public string PhoneCode
		{
			set{parameterPhoneCode.Value = value;}
			get{return (string)parameterPhoneCode.Value;}
		}
		public string PhoneMobile
		{
			set{parameterPhoneMobile.Value = value;}
			get{return (string)parameterPhoneMobile.Value;}
		}
		/// <summary>
		/// Once set, Birthday cannot go back to NULL through this property, because DateTime is a
		/// value type.
		/// </summary>
		public DateTime Birthday
		{
			set{parameterBirthday.Value = value;}
			get{return (DateTime)parameterBirthday.Value;}
		}
		public string QQ
		{
			set{parameterQQ.Value = value;}
			get{return (string)parameterQQ.Value;}
		}
		public string MSN
		{
			set{parameterMSN.Value = value;}
			get{return (string)parameterMSN.Value;}
		}
		public string UC
		{
			set{parameterUC.Value = value;}
			get{return (string)parameterUC.Value;}
		}
		public string PoPo
		{
			set{parameterPoPo.Value = value;}
			get{return (string)parameterPoPo.Value;}
		}
		/// <summary>
		/// First of five short properties that are sent through Int parameters, like Card_Type.
		/// </summary>
		public short Degree_Type
		{
			set{parameterDegree_Type.Value = value;}
			get{return (short)parameterDegree_Type.Value;}
		}
		public short Earning_Type
		{
			set{parameterEarning_Type.Value = value;}
			get{return (short)parameterEarning_Type.Value;}
		}
		public short Animal_Type
		{
			set{parameterAnimal_Type.Value = value;}
			get{return (short)parameterAnimal_Type.Value;}
		}
		public short Blood_Type
		{
			set{parameterBlood_Type.Value = value;}
			get{return (short)parameterBlood_Type.Value;}
		}
		public short Star_Type
		{
			set{parameterStar_Type.Value = value;}
			get{return (short)parameterStar_Type.Value;}
		}
		public string Job
		{
			set{parameterJob.Value = value;}
			get{return (string)parameterJob.Value;}
		}
		public string Company
		{
			set{parameterCompany.Value = value;}
			get{return (string)parameterCompany.Value;}
		}
		public string School
		{
			set{parameterSchool.Value = value;}
			get{return (string)parameterSchool.Value;}
		}
		public string Favourate
		{
			set{parameterFavourate.Value = value;}
			get{return (string)parameterFavourate.Value;}
		}
		public string Special
		{
			set{parameterSpecial.Value = value;}
			get{return (string)parameterSpecial.Value;}
		}
		public string Sign
		{
			set{parameterSign.Value = value;}
			get{return (string)parameterSign.Value;}
		}
		public string HomePage
		{
			set{parameterHomePage.Value = value;}
			get{return (string)parameterHomePage.Value;}
		}
		public string Blog
		{
			set{parameterBlog.Value = value;}
			get{return (string)parameterBlog.Value;}
		}
		/// <summary>
		/// The largest string limit in this class, 2000 characters.
		/// </summary>
		public string Remark
		{
			set{parameterRemark.Value = value;}
			get{return (string)parameterRemark.Value;}
		}
		/// <summary>
		/// Unlike the other properties whose names end in _Type, this one is an int, and its Int
		/// parameter matches its width.
		/// </summary>
		public int Title_Type
		{
			set{parameterTitle_Type.Value = value;}
			get{return (int)parameterTitle_Type.Value;}
		}
		/// <summary>
		/// A byte sent as TinyInt, like IsAudit_Flag, and the last property in the class.
		/// </summary>
		public byte Del_Flag
		{
			set{parameterDel_Flag.Value = value;}
			get{return (byte)parameterDel_Flag.Value;}
		}
		#endregion
		#region Methods
/// <summary>
/// Builds the 55 parameters in one fixed pattern: a new object, a name with an @ prefix, the
/// SqlDbType, the Size, the Input direction, DBNull.Value, then Add to m_cmd.Parameters. The method
/// is public, and nothing in it clears m_cmd.Parameters first. A second call creates a fresh set,
/// points every field at it and adds it as well, after which the properties reach only the newer
/// objects.
/// </summary>
public void ConfigParameter()
{
				// Every parameter starts at DBNull.Value rather than at C# null, so an untouched
				// property is sent as SQL NULL. Every parameter is Input only, so running the
				// command writes nothing back into these Values, and a getter returns only what
				// the caller set.
				this.parameterRowID					  = new System.Data.SqlClient.SqlParameter();
				this.parameterRowID.ParameterName	  = "@RowID";
				this.parameterRowID.SqlDbType		  = SqlDbType.Int;
				this.parameterRowID.Size			  = 4;
				this.parameterRowID.Direction		  = ParameterDirection.Input;
				this.parameterRowID.Value			  = DBNull.Value;
				// The field and the collection now refer to the same object. That shared reference
				// is how a later property set changes what the command sends.
				m_cmd.Parameters.Add(this.parameterRowID);

				this.parameterUsername				  = new System.Data.SqlClient.SqlParameter();
				this.parameterUsername.ParameterName  = "@Username";
				this.parameterUsername.SqlDbType	  = SqlDbType.VarChar;
				// For VarChar parameters, Size caps how many characters are sent. A 60-character
				// Username is cut to its first 50 without an error, while the property still
				// returns all 60.
				this.parameterUsername.Size			  = 50;
				this.parameterUsername.Direction	  = ParameterDirection.Input;
				this.parameterUsername.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterUsername);

				this.parameterType_ID				  = new System.Data.SqlClient.SqlParameter();
				this.parameterType_ID.ParameterName	  = "@Type_ID";
				this.parameterType_ID.SqlDbType		  = SqlDbType.VarChar;
				// Only 6 characters go out. A value such as "ABCDEFG", which has 7, reaches the
				// procedure as "ABCDEF".
				this.parameterType_ID.Size			  = 6;
				this.parameterType_ID.Direction		  = ParameterDirection.Input;
				this.parameterType_ID.Value			  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterType_ID);

				this.parameterPowerPwd				  = new System.Data.SqlClient.SqlParameter();
				this.parameterPowerPwd.ParameterName  = "@PowerPwd";
				this.parameterPowerPwd.SqlDbType	  = SqlDbType.VarChar;
				this.parameterPowerPwd.Size			  = 50;
				this.parameterPowerPwd.Direction	  = ParameterDirection.Input;
				this.parameterPowerPwd.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterPowerPwd);

				this.parameterQuestion				  = new System.Data.SqlClient.SqlParameter();
				this.parameterQuestion.ParameterName  = "@Question";
				this.parameterQuestion.SqlDbType	  = SqlDbType.VarChar;
				this.parameterQuestion.Size			  = 100;
				this.parameterQuestion.Direction	  = ParameterDirection.Input;
				this.parameterQuestion.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterQuestion);

				this.parameterAnswer				  = new System.Data.SqlClient.SqlParameter();
				this.parameterAnswer.ParameterName	  = "@Answer";
				this.parameterAnswer.SqlDbType		  = SqlDbType.VarChar;
				this.parameterAnswer.Size			  = 100;
				this.parameterAnswer.Direction		  = ParameterDirection.Input;
				this.parameterAnswer.Value			  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterAnswer);

				// The property is short, but the parameter is declared Int. Size applies only to
				// variable-length types, so 2 does not change how this Int is sent.
				this.parameterCard_Type				  = new System.Data.SqlClient.SqlParameter();
				this.parameterCard_Type.ParameterName = "@Card_Type";
				this.parameterCard_Type.SqlDbType	  = SqlDbType.Int;
				this.parameterCard_Type.Size		  = 2;
				this.parameterCard_Type.Direction	  = ParameterDirection.Input;
				this.parameterCard_Type.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterCard_Type);

				this.parameterCardID				  = new System.Data.SqlClient.SqlParameter();
				this.parameterCardID.ParameterName	  = "@CardID";
				this.parameterCardID.SqlDbType		  = SqlDbType.VarChar;
				this.parameterCardID.Size			  = 100;
				this.parameterCardID.Direction		  = ParameterDirection.Input;
				this.parameterCardID.Value			  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterCardID);

				// Same Int-with-Size-2 setup as Card_Type; the short property value fits within
				// it.
				this.parameterSex					  = new System.Data.SqlClient.SqlParameter();
				this.parameterSex.ParameterName		  = "@Sex";
				this.parameterSex.SqlDbType			  = SqlDbType.Int;
				this.parameterSex.Size				  = 2;
				this.parameterSex.Direction			  = ParameterDirection.Input;
				this.parameterSex.Value				  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterSex);

				// Same Int-with-Size-2 setup as Card_Type.
				this.parameterHeadPic_Type				 = new System.Data.SqlClient.SqlParameter();
				this.parameterHeadPic_Type.ParameterName = "@HeadPic_Type";
				this.parameterHeadPic_Type.SqlDbType	 = SqlDbType.Int;
				this.parameterHeadPic_Type.Size			 = 2;
				this.parameterHeadPic_Type.Direction	 = ParameterDirection.Input;
				this.parameterHeadPic_Type.Value		 = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterHeadPic_Type);

				this.parameterEmailBack					= new System.Data.SqlClient.SqlParameter();
				this.parameterEmailBack.ParameterName	= "@EmailBack";
				this.parameterEmailBack.SqlDbType		= SqlDbType.VarChar;
				this.parameterEmailBack.Size			= 100;
				this.parameterEmailBack.Direction		= ParameterDirection.Input;
				this.parameterEmailBack.Value			= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterEmailBack);

				this.parameterHeadPicCustom					= new System.Data.SqlClient.SqlParameter();
				this.parameterHeadPicCustom.ParameterName	= "@HeadPicCustom";
				this.parameterHeadPicCustom.SqlDbType		= SqlDbType.VarChar;
				// A 200-character cap, shared with Photo, HomePage and Blog.
				this.parameterHeadPicCustom.Size			= 200;
				this.parameterHeadPicCustom.Direction		= ParameterDirection.Input;
				this.parameterHeadPicCustom.Value			= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterHeadPicCustom);

				this.parameterPhoto				  = new System.Data.SqlClient.SqlParameter();
				this.parameterPhoto.ParameterName = "@Photo";
				this.parameterPhoto.SqlDbType	  = SqlDbType.VarChar;
				this.parameterPhoto.Size		  = 200;
				this.parameterPhoto.Direction	  = ParameterDirection.Input;
				this.parameterPhoto.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterPhoto);

				this.parameterNominate				  = new System.Data.SqlClient.SqlParameter();
				this.parameterNominate.ParameterName  = "@Nominate";
				this.parameterNominate.SqlDbType	  = SqlDbType.VarChar;
				this.parameterNominate.Size			  = 50;
				this.parameterNominate.Direction	  = ParameterDirection.Input;
				this.parameterNominate.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterNominate);

				// Int with Size 4 matches the 4-byte SQL int, and the setter's int fits without
				// conversion.
				this.parameterLoginTimes				= new System.Data.SqlClient.SqlParameter();
				this.parameterLoginTimes.ParameterName	= "@LoginTimes";
				this.parameterLoginTimes.SqlDbType		= SqlDbType.Int;
				this.parameterLoginTimes.Size			= 4;
				this.parameterLoginTimes.Direction		= ParameterDirection.Input;
				this.parameterLoginTimes.Value			= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterLoginTimes);

				this.parameterLoginLastIP					= new System.Data.SqlClient.SqlParameter();
				this.parameterLoginLastIP.ParameterName		= "@LoginLastIP";
				this.parameterLoginLastIP.SqlDbType			= SqlDbType.VarChar;
				this.parameterLoginLastIP.Size				= 50;
				this.parameterLoginLastIP.Direction			= ParameterDirection.Input;
				this.parameterLoginLastIP.Value				= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterLoginLastIP);

				// DateTime is a fixed-size type, so Size 16 has no effect on what is sent. The
				// same applies to the other DateTime parameters.
				this.parameterLoginLastTime					= new System.Data.SqlClient.SqlParameter();
				this.parameterLoginLastTime.ParameterName	= "@LoginLastTime";
				this.parameterLoginLastTime.SqlDbType		= SqlDbType.DateTime;
				this.parameterLoginLastTime.Size			= 16;
				this.parameterLoginLastTime.Direction		= ParameterDirection.Input;
				this.parameterLoginLastTime.Value			= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterLoginLastTime);

				this.parameterModifyPwdTime						= new System.Data.SqlClient.SqlParameter();
				this.parameterModifyPwdTime.ParameterName		= "@ModifyPwdTime";
				this.parameterModifyPwdTime.SqlDbType			= SqlDbType.DateTime;
				this.parameterModifyPwdTime.Size				= 16;
				this.parameterModifyPwdTime.Direction			= ParameterDirection.Input;
				this.parameterModifyPwdTime.Value				= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterModifyPwdTime);

				this.parameterIsAudit_Flag				  = new System.Data.SqlClient.SqlParameter();
				this.parameterIsAudit_Flag.ParameterName  = "@IsAudit_Flag";
				// TinyInt with Size 1, paired with the byte property, so every accepted value
				// fits.
				this.parameterIsAudit_Flag.SqlDbType	  = SqlDbType.TinyInt;
				this.parameterIsAudit_Flag.Size			  = 1;
				this.parameterIsAudit_Flag.Direction	  = ParameterDirection.Input;
				this.parameterIsAudit_Flag.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterIsAudit_Flag);

				this.parameterAuditer				  = new System.Data.SqlClient.SqlParameter();
				this.parameterAuditer.ParameterName	  = "@Auditer";
				this.parameterAuditer.SqlDbType		  = SqlDbType.VarChar;
				this.parameterAuditer.Size			  = 50;
				this.parameterAuditer.Direction		  = ParameterDirection.Input;
				this.parameterAuditer.Value			  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterAuditer);

				this.parameterAuditTime					= new System.Data.SqlClient.SqlParameter();
				this.parameterAuditTime.ParameterName	= "@AuditTime";
				this.parameterAuditTime.SqlDbType		= SqlDbType.DateTime;
				this.parameterAuditTime.Size			= 16;
				this.parameterAuditTime.Direction		= ParameterDirection.Input;
				this.parameterAuditTime.Value			= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterAuditTime);

				this.parameterPoint				  = new System.Data.SqlClient.SqlParameter();
				this.parameterPoint.ParameterName = "@Point";
				this.parameterPoint.SqlDbType	  = SqlDbType.Int;
				this.parameterPoint.Size		  = 4;
				this.parameterPoint.Direction	  = ParameterDirection.Input;
				this.parameterPoint.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterPoint);

				// Decimal is a fixed-size type, so Size 13 does not limit the value. Precision and
				// Scale are not set anywhere in this method and stay as the constructor left them.
				// EMoneyCurrent and EMoneyInputLast below are configured the same way.
				this.parameterEMoneyCount					= new System.Data.SqlClient.SqlParameter();
				this.parameterEMoneyCount.ParameterName		= "@EMoneyCount";
				this.parameterEMoneyCount.SqlDbType			= SqlDbType.Decimal;
				this.parameterEMoneyCount.Size				= 13;
				this.parameterEMoneyCount.Direction			= ParameterDirection.Input;
				this.parameterEMoneyCount.Value				= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterEMoneyCount);

				this.parameterEMoneyCurrent						= new System.Data.SqlClient.SqlParameter();
				this.parameterEMoneyCurrent.ParameterName		= "@EMoneyCurrent";
				this.parameterEMoneyCurrent.SqlDbType			= SqlDbType.Decimal;
				this.parameterEMoneyCurrent.Size				= 13;
				this.parameterEMoneyCurrent.Direction			= ParameterDirection.Input;
				this.parameterEMoneyCurrent.Value				= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterEMoneyCurrent);

				this.parameterEMoneyInputLast					= new System.Data.SqlClient.SqlParameter();
				this.parameterEMoneyInputLast.ParameterName		= "@EMoneyInputLast";
				this.parameterEMoneyInputLast.SqlDbType			= SqlDbType.Decimal;
				this.parameterEMoneyInputLast.Size				= 13;
				this.parameterEMoneyInputLast.Direction			= ParameterDirection.Input;
				this.parameterEMoneyInputLast.Value				= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterEMoneyInputLast);

				this.parameterEMoneyInputTime					= new System.Data.SqlClient.SqlParameter();
				this.parameterEMoneyInputTime.ParameterName		= "@EMoneyInputTime";
				this.parameterEMoneyInputTime.SqlDbType			= SqlDbType.DateTime;
				this.parameterEMoneyInputTime.Size				= 16;
				this.parameterEMoneyInputTime.Direction			= ParameterDirection.Input;
				this.parameterEMoneyInputTime.Value				= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterEMoneyInputTime);

				// NetName, RealName, AreaProvince and AreaCity each allow 100 characters.
				this.parameterNetName				  = new System.Data.SqlClient.SqlParameter();
				this.parameterNetName.ParameterName	  = "@NetName";
				this.parameterNetName.SqlDbType		  = SqlDbType.VarChar;
				this.parameterNetName.Size			  = 100;
				this.parameterNetName.Direction		  = ParameterDirection.Input;
				this.parameterNetName.Value			  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterNetName);

				this.parameterRealName				  = new System.Data.SqlClient.SqlParameter();
				this.parameterRealName.ParameterName  = "@RealName";
				this.parameterRealName.SqlDbType	  = SqlDbType.VarChar;
				this.parameterRealName.Size			  = 100;
				this.parameterRealName.Direction	  = ParameterDirection.Input;
				this.parameterRealName.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterRealName);

				this.parameterAreaProvince						= new System.Data.SqlClient.SqlParameter();
				this.parameterAreaProvince.ParameterName		= "@AreaProvince";
				this.parameterAreaProvince.SqlDbType			= SqlDbType.VarChar;
				this.parameterAreaProvince.Size					= 100;
				this.parameterAreaProvince.Direction			= ParameterDirection.Input;
				this.parameterAreaProvince.Value				= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterAreaProvince);

				this.parameterAreaCity					= new System.Data.SqlClient.SqlParameter();
				this.parameterAreaCity.ParameterName	= "@AreaCity";
				this.parameterAreaCity.SqlDbType		= SqlDbType.VarChar;
				this.parameterAreaCity.Size				= 100;
				this.parameterAreaCity.Direction		= ParameterDirection.Input;
				this.parameterAreaCity.Value			= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterAreaCity);

				this.parameterAreaAddress					= new System.Data.SqlClient.SqlParameter();
				this.parameterAreaAddress.ParameterName		= "@AreaAddress";
				this.parameterAreaAddress.SqlDbType			= SqlDbType.VarChar;
				// 500 characters for the address; longer text is cut to its first 500 characters.
				this.parameterAreaAddress.Size				= 500;
				this.parameterAreaAddress.Direction			= ParameterDirection.Input;
				this.parameterAreaAddress.Value				= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterAreaAddress);

				this.parameterAreaPosttlCode					= new System.Data.SqlClient.SqlParameter();
				this.parameterAreaPosttlCode.ParameterName		= "@AreaPosttlCode";
				this.parameterAreaPosttlCode.SqlDbType			= SqlDbType.VarChar;
				// Like Type_ID, only 6 characters go out. "1234567" is sent as "123456".
				this.parameterAreaPosttlCode.Size				= 6;
				this.parameterAreaPosttlCode.Direction			= ParameterDirection.Input;
				this.parameterAreaPosttlCode.Value				= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterAreaPosttlCode);

				this.parameterPhoneCode					= new System.Data.SqlClient.SqlParameter();
				this.parameterPhoneCode.ParameterName	= "@PhoneCode";
				this.parameterPhoneCode.SqlDbType		= SqlDbType.VarChar;
				this.parameterPhoneCode.Size			= 50;
				this.parameterPhoneCode.Direction		= ParameterDirection.Input;
				this.parameterPhoneCode.Value			= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterPhoneCode);

				this.parameterPhoneMobile					= new System.Data.SqlClient.SqlParameter();
				this.parameterPhoneMobile.ParameterName		= "@PhoneMobile";
				this.parameterPhoneMobile.SqlDbType			= SqlDbType.VarChar;
				this.parameterPhoneMobile.Size				= 50;
				this.parameterPhoneMobile.Direction			= ParameterDirection.Input;
				this.parameterPhoneMobile.Value				= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterPhoneMobile);

				// Same DateTime setup as the other date parameters; Size does not affect it.
				this.parameterBirthday				  = new System.Data.SqlClient.SqlParameter();
				this.parameterBirthday.ParameterName  = "@Birthday";
				this.parameterBirthday.SqlDbType	  = SqlDbType.DateTime;
				this.parameterBirthday.Size			  = 16;
				this.parameterBirthday.Direction	  = ParameterDirection.Input;
				this.parameterBirthday.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterBirthday);

				// This parameter and the three after it allow 50 characters each.
				this.parameterQQ				  = new System.Data.SqlClient.SqlParameter();
				this.parameterQQ.ParameterName	  = "@QQ";
				this.parameterQQ.SqlDbType		  = SqlDbType.VarChar;
				this.parameterQQ.Size			  = 50;
				this.parameterQQ.Direction		  = ParameterDirection.Input;
				this.parameterQQ.Value			  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterQQ);

				this.parameterMSN				  = new System.Data.SqlClient.SqlParameter();
				this.parameterMSN.ParameterName	  = "@MSN";
				this.parameterMSN.SqlDbType		  = SqlDbType.VarChar;
				this.parameterMSN.Size			  = 50;
				this.parameterMSN.Direction		  = ParameterDirection.Input;
				this.parameterMSN.Value			  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterMSN);

				this.parameterUC				  = new System.Data.SqlClient.SqlParameter();
				this.parameterUC.ParameterName	  = "@UC";
				this.parameterUC.SqlDbType		  = SqlDbType.VarChar;
				this.parameterUC.Size			  = 50;
				this.parameterUC.Direction		  = ParameterDirection.Input;
				this.parameterUC.Value			  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterUC);

				this.parameterPoPo				  = new System.Data.SqlClient.SqlParameter();
				this.parameterPoPo.ParameterName  = "@PoPo";
				this.parameterPoPo.SqlDbType	  = SqlDbType.VarChar;
				this.parameterPoPo.Size			  = 50;
				this.parameterPoPo.Direction	  = ParameterDirection.Input;
				this.parameterPoPo.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterPoPo);

				// First of five Int parameters with Size 2 whose properties are short. The short
				// values fit, and Size has no effect on an Int.
				this.parameterDegree_Type					= new System.Data.SqlClient.SqlParameter();
				this.parameterDegree_Type.ParameterName		= "@Degree_Type";
				this.parameterDegree_Type.SqlDbType			= SqlDbType.Int;
				this.parameterDegree_Type.Size				= 2;
				this.parameterDegree_Type.Direction			= ParameterDirection.Input;
				this.parameterDegree_Type.Value				= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterDegree_Type);

				this.parameterEarning_Type					= new System.Data.SqlClient.SqlParameter();
				this.parameterEarning_Type.ParameterName	= "@Earning_Type";
				this.parameterEarning_Type.SqlDbType		= SqlDbType.Int;
				this.parameterEarning_Type.Size				= 2;
				this.parameterEarning_Type.Direction		= ParameterDirection.Input;
				this.parameterEarning_Type.Value			= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterEarning_Type);

				this.parameterAnimal_Type					= new System.Data.SqlClient.SqlParameter();
				this.parameterAnimal_Type.ParameterName		= "@Animal_Type";
				this.parameterAnimal_Type.SqlDbType			= SqlDbType.Int;
				this.parameterAnimal_Type.Size				= 2;
				this.parameterAnimal_Type.Direction			= ParameterDirection.Input;
				this.parameterAnimal_Type.Value				= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterAnimal_Type);

				this.parameterBlood_Type					= new System.Data.SqlClient.SqlParameter();
				this.parameterBlood_Type.ParameterName		= "@Blood_Type";
				this.parameterBlood_Type.SqlDbType			= SqlDbType.Int;
				this.parameterBlood_Type.Size				= 2;
				this.parameterBlood_Type.Direction			= ParameterDirection.Input;
				this.parameterBlood_Type.Value				= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterBlood_Type);

				this.parameterStar_Type					= new System.Data.SqlClient.SqlParameter();
				this.parameterStar_Type.ParameterName	= "@Star_Type";
				this.parameterStar_Type.SqlDbType		= SqlDbType.Int;
				this.parameterStar_Type.Size			= 2;
				this.parameterStar_Type.Direction		= ParameterDirection.Input;
				this.parameterStar_Type.Value			= DBNull.Value;
				m_cmd.Parameters.Add(this.parameterStar_Type);

				this.parameterJob				  = new System.Data.SqlClient.SqlParameter();
				this.parameterJob.ParameterName	  = "@Job";
				this.parameterJob.SqlDbType		  = SqlDbType.VarChar;
				this.parameterJob.Size			  = 100;
				this.parameterJob.Direction		  = ParameterDirection.Input;
				this.parameterJob.Value			  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterJob);

				this.parameterCompany				  = new System.Data.SqlClient.SqlParameter();
				this.parameterCompany.ParameterName	  = "@Company";
				this.parameterCompany.SqlDbType		  = SqlDbType.VarChar;
				this.parameterCompany.Size			  = 100;
				this.parameterCompany.Direction		  = ParameterDirection.Input;
				this.parameterCompany.Value			  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterCompany);

				this.parameterSchool				  = new System.Data.SqlClient.SqlParameter();
				this.parameterSchool.ParameterName	  = "@School";
				this.parameterSchool.SqlDbType		  = SqlDbType.VarChar;
				this.parameterSchool.Size			  = 100;
				this.parameterSchool.Direction		  = ParameterDirection.Input;
				this.parameterSchool.Value			  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterSchool);

				this.parameterFavourate					 = new System.Data.SqlClient.SqlParameter();
				this.parameterFavourate.ParameterName	 = "@Favourate";
				this.parameterFavourate.SqlDbType		 = SqlDbType.VarChar;
				// Favourate, Special and Sign each allow 500 characters.
				this.parameterFavourate.Size			 = 500;
				this.parameterFavourate.Direction		 = ParameterDirection.Input;
				this.parameterFavourate.Value			 = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterFavourate);

				this.parameterSpecial				  = new System.Data.SqlClient.SqlParameter();
				this.parameterSpecial.ParameterName	  = "@Special";
				this.parameterSpecial.SqlDbType		  = SqlDbType.VarChar;
				this.parameterSpecial.Size			  = 500;
				this.parameterSpecial.Direction		  = ParameterDirection.Input;
				this.parameterSpecial.Value			  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterSpecial);

				this.parameterSign				  = new System.Data.SqlClient.SqlParameter();
				this.parameterSign.ParameterName  = "@Sign";
				this.parameterSign.SqlDbType	  = SqlDbType.VarChar;
				this.parameterSign.Size			  = 500;
				this.parameterSign.Direction	  = ParameterDirection.Input;
				this.parameterSign.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterSign);

				this.parameterHomePage				  = new System.Data.SqlClient.SqlParameter();
				this.parameterHomePage.ParameterName  = "@HomePage";
				this.parameterHomePage.SqlDbType	  = SqlDbType.VarChar;
				this.parameterHomePage.Size			  = 200;
				this.parameterHomePage.Direction	  = ParameterDirection.Input;
				this.parameterHomePage.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterHomePage);

				this.parameterBlog				  = new System.Data.SqlClient.SqlParameter();
				this.parameterBlog.ParameterName  = "@Blog";
				this.parameterBlog.SqlDbType	  = SqlDbType.VarChar;
				this.parameterBlog.Size			  = 200;
				this.parameterBlog.Direction	  = ParameterDirection.Input;
				this.parameterBlog.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterBlog);

				this.parameterRemark				  = new System.Data.SqlClient.SqlParameter();
				this.parameterRemark.ParameterName	  = "@Remark";
				this.parameterRemark.SqlDbType		  = SqlDbType.VarChar;
				// The longest limit here. A 2500-character Remark reaches the procedure with only
				// its first 2000 characters, and the property still returns all 2500.
				this.parameterRemark.Size			  = 2000;
				this.parameterRemark.Direction		  = ParameterDirection.Input;
				this.parameterRemark.Value			  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterRemark);

				// Int with Size 4, matching the int property, unlike the short-backed Int
				// parameters above.
				this.parameterTitle_Type				 = new System.Data.SqlClient.SqlParameter();
				this.parameterTitle_Type.ParameterName	 = "@Title_Type";
				this.parameterTitle_Type.SqlDbType		 = SqlDbType.Int;
				this.parameterTitle_Type.Size			 = 4;
				this.parameterTitle_Type.Direction		 = ParameterDirection.Input;
				this.parameterTitle_Type.Value			 = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterTitle_Type);

				// Added last, so it ends the collection after the other 54 parameters. TinyInt
				// matches the byte property.
				this.parameterDel_Flag				  = new System.Data.SqlClient.SqlParameter();
				this.parameterDel_Flag.ParameterName  = "@Del_Flag";
				this.parameterDel_Flag.SqlDbType	  = SqlDbType.TinyInt;
				this.parameterDel_Flag.Size			  = 1;
				this.parameterDel_Flag.Direction	  = ParameterDirection.Input;
				this.parameterDel_Flag.Value		  = DBNull.Value;
				m_cmd.Parameters.Add(this.parameterDel_Flag);

}
		#endregion
	}
}
