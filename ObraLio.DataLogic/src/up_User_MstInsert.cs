/*
 * Wraps one call to the stored procedure up_User_MstInsert and exposes each of its parameters as a
 * typed property over a SqlParameter held in a field. The constructor passes the procedure name to
 * InitCommand and then calls ConfigParameter, which builds the parameters and adds them to the
 * inherited m_cmd. After that, callers only set properties before the command runs. Getters and
 * setters touch nothing but the parameter's Value, so one instance keeps its values from run to
 * run, and any input never set goes to the server as NULL. RowID is the single output parameter,
 * and SqlClient fills its Value only when the command executes.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    /// <summary>
    /// 执行存储过程up_User_MstInsert。
    /// </summary>
    public class up_User_MstInsert : BaseExecute
    {

		/// <summary>
		/// The only field with Output direction. ConfigParameter never gives it a starting Value,
		/// so it stays null until the command has run and SqlClient writes the procedure's output
		/// back into it.
		/// </summary>
		private System.Data.SqlClient.SqlParameter parameterRowID; 
		/// <summary>
		/// This field and every one after it holds an Input parameter. ConfigParameter sets its
		/// Value to DBNull.Value, and the matching property reads or replaces that Value and
		/// nothing else.
		/// </summary>
		private System.Data.SqlClient.SqlParameter parameterUsername; 
		private System.Data.SqlClient.SqlParameter parameterType_ID; 
		/// <summary>
		/// Like every string-backed field here, this is a VarChar parameter, so its configured Size
		/// caps how many characters reach the procedure.
		/// </summary>
		private System.Data.SqlClient.SqlParameter parameterPowerPwd; 
		private System.Data.SqlClient.SqlParameter parameterQuestion; 
		private System.Data.SqlClient.SqlParameter parameterAnswer; 
		/// <summary>
		/// Card_Type, Sex, HeadPic_Type and the Degree, Earning, Animal, Blood and Star type fields
		/// are declared SqlDbType.Int with Size 2. Their properties use short.
		/// </summary>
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
		/// <summary>
		/// LoginLastTime, ModifyPwdTime, AuditTime, EMoneyInputTime and Birthday are the five
		/// DateTime parameters, each given Size 16.
		/// </summary>
		private System.Data.SqlClient.SqlParameter parameterLoginLastTime; 
		private System.Data.SqlClient.SqlParameter parameterModifyPwdTime; 
		/// <summary>
		/// IsAudit_Flag and Del_Flag are the only TinyInt parameters. They are surfaced as Byte
		/// properties, whose 0 to 255 range matches TinyInt exactly.
		/// </summary>
		private System.Data.SqlClient.SqlParameter parameterIsAudit_Flag; 
		private System.Data.SqlClient.SqlParameter parameterAuditer; 
		private System.Data.SqlClient.SqlParameter parameterAuditTime; 
		private System.Data.SqlClient.SqlParameter parameterPoint; 
		/// <summary>
		/// EMoneyCount, EMoneyCurrent and EMoneyInputLast are the Decimal parameters. Each is
		/// configured with Size 13, and no Precision or Scale is set in this class.
		/// </summary>
		private System.Data.SqlClient.SqlParameter parameterEMoneyCount; 
		private System.Data.SqlClient.SqlParameter parameterEMoneyCurrent; 
		private System.Data.SqlClient.SqlParameter parameterEMoneyInputLast; 
		private System.Data.SqlClient.SqlParameter parameterEMoneyInputTime; 
		private System.Data.SqlClient.SqlParameter parameterNetName; 
		private System.Data.SqlClient.SqlParameter parameterRealName; 
		private System.Data.SqlClient.SqlParameter parameterAreaProvince; 
		private System.Data.SqlClient.SqlParameter parameterAreaCity; 
		private System.Data.SqlClient.SqlParameter parameterAreaAddress; 
		/// <summary>
		/// Backed by a VarChar of Size 6, the narrowest string parameter together with Type_ID.
		/// </summary>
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
		/// <summary>
		/// Remark has the widest string parameter, at 2000 characters.
		/// </summary>
		private System.Data.SqlClient.SqlParameter parameterRemark; 
		/// <summary>
		/// Title_Type is the one "_Type" field configured as Int with Size 4 and exposed as int
		/// rather than short.
		/// </summary>
		private System.Data.SqlClient.SqlParameter parameterTitle_Type; 
		private System.Data.SqlClient.SqlParameter parameterDel_Flag; 


        /// <summary>
        /// 初始化类up_User_MstInsert的新实例。
        /// </summary>
        public up_User_MstInsert()
        {
            // ConfigParameter dereferences this.m_cmd, so the command must already exist when it
            // runs. That is why InitCommand, given the procedure name, is called before it.
            this.InitCommand("up_User_MstInsert");
			// Once this returns, every property can be written. Reading an input property before
			// writing it fails, because its Value is still DBNull.Value and none of the getters
			// handle that.
			this.ConfigParameter();
        }

		/// <summary>
        /// 设置或获取参数RowID。
        /// </summary>
		public int RowID
		{
		    // Reads whatever SqlClient put into the output parameter. Before the command has run,
		    // Value is null, and unboxing null to int throws a NullReferenceException.
		    get
		    {
			    // If the procedure leaves @RowID as NULL, Value becomes DBNull.Value after
			    // execution, and this unbox throws an InvalidCastException instead of returning a
			    // number.
			    return (int) this.parameterRowID.Value;
			}
			set
			{
			    // Writing here only changes the Value of an Output parameter. The next execution
			    // replaces it with what the procedure returns.
			    this.parameterRowID.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Username。
        /// </summary>
		public string Username
		{
		    get
		    {
			    // A reference cast from DBNull.Value to string throws an InvalidCastException, so
			    // this getter works only after Username has been assigned. If null was assigned,
			    // it returns null.
			    return (string) this.parameterUsername.Value;
			}
			set
			{
			    // A string longer than the Size of 50 is cut when sent: a 60-character name
			    // reaches the procedure as its first 50 characters. Assigning null leaves Value
			    // null rather than DBNull.Value, and SqlClient then does not send @Username at
			    // all.
			    this.parameterUsername.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Type_ID。
        /// </summary>
		public string Type_ID
		{
		    get
		    {
			    return (string) this.parameterType_ID.Value;
			}
			set
			{
			    // Type_ID is limited to 6 characters: "ABCDEFG" would be sent as "ABCDEF".
			    this.parameterType_ID.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数PowerPwd。
        /// </summary>
		public string PowerPwd
		{
		    get
		    {
			    return (string) this.parameterPowerPwd.Value;
			}
			set
			{
			    this.parameterPowerPwd.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Question。
        /// </summary>
		public string Question
		{
		    get
		    {
			    return (string) this.parameterQuestion.Value;
			}
			set
			{
			    this.parameterQuestion.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Answer。
        /// </summary>
		public string Answer
		{
		    get
		    {
			    return (string) this.parameterAnswer.Value;
			}
			set
			{
			    this.parameterAnswer.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Card_Type。
        /// </summary>
		public short Card_Type
		{
		    get
		    {
			    // The setter stores a boxed short, so this unbox matches. Unboxing needs the exact
			    // type, so a boxed int placed in Value some other way would throw even for a small
			    // number like 1.
			    return (short) this.parameterCard_Type.Value;
			}
			set
			{
			    // The short is sent under SqlDbType.Int, so the whole short range from -32768 to
			    // 32767 is passed to the procedure as an int.
			    this.parameterCard_Type.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数CardID。
        /// </summary>
		public string CardID
		{
		    get
		    {
			    return (string) this.parameterCardID.Value;
			}
			set
			{
			    this.parameterCardID.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Sex。
        /// </summary>
		public short Sex
		{
		    get
		    {
			    // What comes back is exactly the short last assigned, because nothing in this
			    // class changes an input parameter's Value between the setter and the getter.
			    return (short) this.parameterSex.Value;
			}
			set
			{
			    this.parameterSex.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数HeadPic_Type。
        /// </summary>
		public short HeadPic_Type
		{
		    get
		    {
			    return (short) this.parameterHeadPic_Type.Value;
			}
			set
			{
			    this.parameterHeadPic_Type.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数EmailBack。
        /// </summary>
		public string EmailBack
		{
		    get
		    {
			    return (string) this.parameterEmailBack.Value;
			}
			set
			{
			    this.parameterEmailBack.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数HeadPicCustom。
        /// </summary>
		public string HeadPicCustom
		{
		    get
		    {
			    return (string) this.parameterHeadPicCustom.Value;
			}
			set
			{
			    this.parameterHeadPicCustom.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Photo。
        /// </summary>
		public string Photo
		{
		    get
		    {
			    return (string) this.parameterPhoto.Value;
			}
			set
			{
			    this.parameterPhoto.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Nominate。
        /// </summary>
		public string Nominate
		{
		    get
		    {
			    return (string) this.parameterNominate.Value;
			}
			set
			{
			    this.parameterNominate.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数LoginTimes。
        /// </summary>
		public int LoginTimes
		{
		    get
		    {
			    // Int with Size 4 matches a C# int one to one, so any int value, negative or up to
			    // 2147483647, is sent unchanged.
			    return (int) this.parameterLoginTimes.Value;
			}
			set
			{
			    this.parameterLoginTimes.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数LoginLastIP。
        /// </summary>
		public string LoginLastIP
		{
		    get
		    {
			    // A string property like the others: this cast throws on the initial DBNull.Value
			    // and returns null only if null was assigned.
			    return (string) this.parameterLoginLastIP.Value;
			}
			set
			{
			    // LoginLastIP is capped at 50 characters by its parameter Size, and any excess is
			    // dropped when sent.
			    this.parameterLoginLastIP.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数LoginLastTime。
        /// </summary>
		public DateTime LoginLastTime
		{
		    get
		    {
			    // Unboxes the DateTime the setter stored. Before any assignment this throws an
			    // InvalidCastException, because the initial Value is DBNull.Value.
			    return (DateTime) this.parameterLoginLastTime.Value;
			}
			set
			{
			    // SQL datetime cannot represent DateTime.MinValue, which is also
			    // default(DateTime), so assigning it makes execution fail with a SqlDateTime
			    // overflow. Because the property is not nullable, a value once set cannot be
			    // turned back into NULL through it.
			    this.parameterLoginLastTime.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数ModifyPwdTime。
        /// </summary>
		public DateTime ModifyPwdTime
		{
		    get
		    {
			    return (DateTime) this.parameterModifyPwdTime.Value;
			}
			set
			{
			    // ModifyPwdTime follows the same rule: an assigned value stays on the parameter
			    // for every later run of this instance until it is overwritten.
			    this.parameterModifyPwdTime.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数IsAudit_Flag。
        /// </summary>
		public Byte IsAudit_Flag
		{
		    get
		    {
			    // Byte matches TinyInt's 0 to 255 range, so any value the setter accepts fits the
			    // parameter without conversion loss.
			    return (Byte) this.parameterIsAudit_Flag.Value;
			}
			set
			{
			    this.parameterIsAudit_Flag.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Auditer。
        /// </summary>
		public string Auditer
		{
		    get
		    {
			    return (string) this.parameterAuditer.Value;
			}
			set
			{
			    this.parameterAuditer.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数AuditTime。
        /// </summary>
		public DateTime AuditTime
		{
		    get
		    {
			    // Unboxes to DateTime. This succeeds only if AuditTime was assigned or the Value
			    // was otherwise set to a boxed DateTime.
			    return (DateTime) this.parameterAuditTime.Value;
			}
			set
			{
			    this.parameterAuditTime.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Point。
        /// </summary>
		public int Point
		{
		    get
		    {
			    return (int) this.parameterPoint.Value;
			}
			set
			{
			    this.parameterPoint.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数EMoneyCount。
        /// </summary>
		public decimal EMoneyCount
		{
		    get
		    {
			    // Unboxes to decimal. Like the other value-type getters, it throws while Value is
			    // still the DBNull.Value from ConfigParameter.
			    return (decimal) this.parameterEMoneyCount.Value;
			}
			set
			{
			    // The decimal is stored as given. Precision and scale are left at the parameter's
			    // defaults here, since ConfigParameter sets only Size 13.
			    this.parameterEMoneyCount.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数EMoneyCurrent。
        /// </summary>
		public decimal EMoneyCurrent
		{
		    get
		    {
			    return (decimal) this.parameterEMoneyCurrent.Value;
			}
			set
			{
			    this.parameterEMoneyCurrent.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数EMoneyInputLast。
        /// </summary>
		public decimal EMoneyInputLast
		{
		    get
		    {
			    return (decimal) this.parameterEMoneyInputLast.Value;
			}
			set
			{
			    this.parameterEMoneyInputLast.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数EMoneyInputTime。
        /// </summary>
		public DateTime EMoneyInputTime
		{
		    get
		    {
			    // Same DateTime unbox as the other time properties. It reads back only what was
			    // last assigned.
			    return (DateTime) this.parameterEMoneyInputTime.Value;
			}
			set
			{
			    this.parameterEMoneyInputTime.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数NetName。
        /// </summary>
		public string NetName
		{
		    get
		    {
			    return (string) this.parameterNetName.Value;
			}
			set
			{
			    this.parameterNetName.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数RealName。
        /// </summary>
		public string RealName
		{
		    get
		    {
			    return (string) this.parameterRealName.Value;
			}
			set
			{
			    this.parameterRealName.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数AreaProvince。
        /// </summary>
		public string AreaProvince
		{
		    get
		    {
			    return (string) this.parameterAreaProvince.Value;
			}
			set
			{
			    this.parameterAreaProvince.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数AreaCity。
        /// </summary>
		public string AreaCity
		{
		    get
		    {
			    return (string) this.parameterAreaCity.Value;
			}
			set
			{
			    this.parameterAreaCity.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数AreaAddress。
        /// </summary>
		public string AreaAddress
		{
		    get
		    {
			    return (string) this.parameterAreaAddress.Value;
			}
			set
			{
			    this.parameterAreaAddress.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数AreaPosttlCode。
        /// </summary>
		public string AreaPosttlCode
		{
		    get
		    {
			    return (string) this.parameterAreaPosttlCode.Value;
			}
			set
			{
			    this.parameterAreaPosttlCode.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数PhoneCode。
        /// </summary>
		public string PhoneCode
		{
		    get
		    {
			    return (string) this.parameterPhoneCode.Value;
			}
			set
			{
			    this.parameterPhoneCode.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数PhoneMobile。
        /// </summary>
		public string PhoneMobile
		{
		    get
		    {
			    return (string) this.parameterPhoneMobile.Value;
			}
			set
			{
			    this.parameterPhoneMobile.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Birthday。
        /// </summary>
		public DateTime Birthday
		{
		    get
		    {
			    // Birthday is a full DateTime, so any time-of-day part assigned here is sent along
			    // with the date.
			    return (DateTime) this.parameterBirthday.Value;
			}
			set
			{
			    this.parameterBirthday.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数QQ。
        /// </summary>
		public string QQ
		{
		    get
		    {
			    return (string) this.parameterQQ.Value;
			}
			set
			{
			    this.parameterQQ.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数MSN。
        /// </summary>
		public string MSN
		{
		    get
		    {
			    return (string) this.parameterMSN.Value;
			}
			set
			{
			    this.parameterMSN.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数UC。
        /// </summary>
		public string UC
		{
		    get
		    {
			    return (string) this.parameterUC.Value;
			}
			set
			{
			    this.parameterUC.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数PoPo。
        /// </summary>
		public string PoPo
		{
		    get
		    {
			    return (string) this.parameterPoPo.Value;
			}
			set
			{
			    this.parameterPoPo.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Degree_Type。
        /// </summary>
		public short Degree_Type
		{
		    get
		    {
			    // Another short getter over an Int parameter. The boxed short from the setter is
			    // what it unboxes.
			    return (short) this.parameterDegree_Type.Value;
			}
			set
			{
			    this.parameterDegree_Type.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Earning_Type。
        /// </summary>
		public short Earning_Type
		{
		    get
		    {
			    return (short) this.parameterEarning_Type.Value;
			}
			set
			{
			    this.parameterEarning_Type.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Animal_Type。
        /// </summary>
		public short Animal_Type
		{
		    get
		    {
			    return (short) this.parameterAnimal_Type.Value;
			}
			set
			{
			    this.parameterAnimal_Type.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Blood_Type。
        /// </summary>
		public short Blood_Type
		{
		    get
		    {
			    return (short) this.parameterBlood_Type.Value;
			}
			set
			{
			    this.parameterBlood_Type.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Star_Type。
        /// </summary>
		public short Star_Type
		{
		    get
		    {
			    return (short) this.parameterStar_Type.Value;
			}
			set
			{
			    this.parameterStar_Type.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Job。
        /// </summary>
		public string Job
		{
		    get
		    {
			    return (string) this.parameterJob.Value;
			}
			set
			{
			    this.parameterJob.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Company。
        /// </summary>
		public string Company
		{
		    get
		    {
			    return (string) this.parameterCompany.Value;
			}
			set
			{
			    this.parameterCompany.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数School。
        /// </summary>
		public string School
		{
		    get
		    {
			    return (string) this.parameterSchool.Value;
			}
			set
			{
			    this.parameterSchool.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Favourate。
        /// </summary>
		public string Favourate
		{
		    get
		    {
			    return (string) this.parameterFavourate.Value;
			}
			set
			{
			    this.parameterFavourate.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Special。
        /// </summary>
		public string Special
		{
		    get
		    {
			    return (string) this.parameterSpecial.Value;
			}
			set
			{
			    this.parameterSpecial.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Sign。
        /// </summary>
		public string Sign
		{
		    get
		    {
			    return (string) this.parameterSign.Value;
			}
			set
			{
			    this.parameterSign.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数HomePage。
        /// </summary>
		public string HomePage
		{
		    get
		    {
			    return (string) this.parameterHomePage.Value;
			}
			set
			{
			    this.parameterHomePage.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Blog。
        /// </summary>
		public string Blog
		{
		    get
		    {
			    return (string) this.parameterBlog.Value;
			}
			set
			{
			    this.parameterBlog.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Remark。
        /// </summary>
		public string Remark
		{
		    get
		    {
			    return (string) this.parameterRemark.Value;
			}
			set
			{
			    this.parameterRemark.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Title_Type。
        /// </summary>
		public int Title_Type
		{
		    get
		    {
			    // Unlike the short "_Type" properties, Title_Type unboxes an int, matching its Int
			    // parameter of Size 4.
			    return (int) this.parameterTitle_Type.Value;
			}
			set
			{
			    this.parameterTitle_Type.Value = value;
			}
		}

		/// <summary>
        /// 设置或获取参数Del_Flag。
        /// </summary>
		public Byte Del_Flag
		{
		    get
		    {
			    // Unboxes to Byte. It throws while Value is still DBNull.Value or if anything
			    // other than a boxed byte was placed in it.
			    return (Byte) this.parameterDel_Flag.Value;
			}
			set
			{
			    this.parameterDel_Flag.Value = value;
			}
		}

		/// <summary>
		/// Builds every parameter with the same steps: create it, set name, SqlDbType, Size and
		/// Direction, set inputs to DBNull.Value, then add it to m_cmd in field order. The
		/// constructor already calls it. A second call would repoint all 55 fields at new objects
		/// and add another 55 parameters with the same names to m_cmd alongside the first set.
		/// </summary>
		public void ConfigParameter()
        {
			//@RowID
			this.parameterRowID = new System.Data.SqlClient.SqlParameter();
            // SqlClient passes each value under this name, so it must match the procedure's own
            // parameter name, including the @.
            this.parameterRowID.ParameterName = "@RowID";
            this.parameterRowID.SqlDbType = System.Data.SqlDbType.Int;
			// Int is a fixed-size type, so Size 4 simply mirrors the width of an int.
			this.parameterRowID.Size = 4;
			// The procedure has to declare @RowID as OUTPUT. SQL Server rejects the call if an
			// OUTPUT argument is passed for a parameter not declared that way.
			this.parameterRowID.Direction = System.Data.ParameterDirection.Output;
            this.m_cmd.Parameters.Add(this.parameterRowID);

			//@Username
			this.parameterUsername = new System.Data.SqlClient.SqlParameter();
            this.parameterUsername.ParameterName = "@Username";
            this.parameterUsername.SqlDbType = System.Data.SqlDbType.VarChar;
			// For VarChar, Size is the maximum number of characters sent. Any longer value is
			// truncated to 50 rather than rejected.
			this.parameterUsername.Size = 50;
			this.parameterUsername.Direction = System.Data.ParameterDirection.Input;
			// DBNull.Value makes SqlClient send an explicit NULL for @Username when the property
			// is never set, whereas a null Value would leave the parameter out of the call
			// entirely.
			this.parameterUsername.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterUsername);

			//@Type_ID
			this.parameterType_ID = new System.Data.SqlClient.SqlParameter();
            this.parameterType_ID.ParameterName = "@Type_ID";
            this.parameterType_ID.SqlDbType = System.Data.SqlDbType.VarChar;
			// Size 6 here means a 6-character limit on Type_ID strings.
			this.parameterType_ID.Size = 6;
			this.parameterType_ID.Direction = System.Data.ParameterDirection.Input;
			this.parameterType_ID.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterType_ID);

			//@PowerPwd
			this.parameterPowerPwd = new System.Data.SqlClient.SqlParameter();
            this.parameterPowerPwd.ParameterName = "@PowerPwd";
            this.parameterPowerPwd.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterPowerPwd.Size = 50;
			this.parameterPowerPwd.Direction = System.Data.ParameterDirection.Input;
			this.parameterPowerPwd.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterPowerPwd);

			//@Question
			this.parameterQuestion = new System.Data.SqlClient.SqlParameter();
            this.parameterQuestion.ParameterName = "@Question";
            this.parameterQuestion.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterQuestion.Size = 100;
			this.parameterQuestion.Direction = System.Data.ParameterDirection.Input;
			this.parameterQuestion.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterQuestion);

			//@Answer
			this.parameterAnswer = new System.Data.SqlClient.SqlParameter();
            this.parameterAnswer.ParameterName = "@Answer";
            this.parameterAnswer.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterAnswer.Size = 100;
			this.parameterAnswer.Direction = System.Data.ParameterDirection.Input;
			this.parameterAnswer.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAnswer);

			//@Card_Type
			this.parameterCard_Type = new System.Data.SqlClient.SqlParameter();
            this.parameterCard_Type.ParameterName = "@Card_Type";
            // The property is short, but the parameter type is Int, so the server receives an int.
            this.parameterCard_Type.SqlDbType = System.Data.SqlDbType.Int;
			// For a fixed-size type like Int, this Size of 2 does not narrow the range, so a short
			// of 32767 is still sent intact.
			this.parameterCard_Type.Size = 2;
			this.parameterCard_Type.Direction = System.Data.ParameterDirection.Input;
			this.parameterCard_Type.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterCard_Type);

			//@CardID
			this.parameterCardID = new System.Data.SqlClient.SqlParameter();
            this.parameterCardID.ParameterName = "@CardID";
            this.parameterCardID.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterCardID.Size = 100;
			this.parameterCardID.Direction = System.Data.ParameterDirection.Input;
			this.parameterCardID.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterCardID);

			//@Sex
			this.parameterSex = new System.Data.SqlClient.SqlParameter();
            this.parameterSex.ParameterName = "@Sex";
            this.parameterSex.SqlDbType = System.Data.SqlDbType.Int;
			this.parameterSex.Size = 2;
			this.parameterSex.Direction = System.Data.ParameterDirection.Input;
			this.parameterSex.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterSex);

			//@HeadPic_Type
			this.parameterHeadPic_Type = new System.Data.SqlClient.SqlParameter();
            this.parameterHeadPic_Type.ParameterName = "@HeadPic_Type";
            this.parameterHeadPic_Type.SqlDbType = System.Data.SqlDbType.Int;
			this.parameterHeadPic_Type.Size = 2;
			this.parameterHeadPic_Type.Direction = System.Data.ParameterDirection.Input;
			this.parameterHeadPic_Type.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterHeadPic_Type);

			//@EmailBack
			this.parameterEmailBack = new System.Data.SqlClient.SqlParameter();
            this.parameterEmailBack.ParameterName = "@EmailBack";
            this.parameterEmailBack.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterEmailBack.Size = 100;
			this.parameterEmailBack.Direction = System.Data.ParameterDirection.Input;
			this.parameterEmailBack.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterEmailBack);

			//@HeadPicCustom
			this.parameterHeadPicCustom = new System.Data.SqlClient.SqlParameter();
            this.parameterHeadPicCustom.ParameterName = "@HeadPicCustom";
            this.parameterHeadPicCustom.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterHeadPicCustom.Size = 200;
			this.parameterHeadPicCustom.Direction = System.Data.ParameterDirection.Input;
			this.parameterHeadPicCustom.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterHeadPicCustom);

			//@Photo
			this.parameterPhoto = new System.Data.SqlClient.SqlParameter();
            this.parameterPhoto.ParameterName = "@Photo";
            this.parameterPhoto.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterPhoto.Size = 200;
			this.parameterPhoto.Direction = System.Data.ParameterDirection.Input;
			this.parameterPhoto.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterPhoto);

			//@Nominate
			this.parameterNominate = new System.Data.SqlClient.SqlParameter();
            this.parameterNominate.ParameterName = "@Nominate";
            this.parameterNominate.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterNominate.Size = 50;
			this.parameterNominate.Direction = System.Data.ParameterDirection.Input;
			this.parameterNominate.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterNominate);

			//@LoginTimes
			this.parameterLoginTimes = new System.Data.SqlClient.SqlParameter();
            this.parameterLoginTimes.ParameterName = "@LoginTimes";
            this.parameterLoginTimes.SqlDbType = System.Data.SqlDbType.Int;
			// LoginTimes uses the same Int with Size 4 as RowID, but as an input initialised to
			// DBNull.Value.
			this.parameterLoginTimes.Size = 4;
			this.parameterLoginTimes.Direction = System.Data.ParameterDirection.Input;
			this.parameterLoginTimes.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterLoginTimes);

			//@LoginLastIP
			this.parameterLoginLastIP = new System.Data.SqlClient.SqlParameter();
            this.parameterLoginLastIP.ParameterName = "@LoginLastIP";
            this.parameterLoginLastIP.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterLoginLastIP.Size = 50;
			this.parameterLoginLastIP.Direction = System.Data.ParameterDirection.Input;
			this.parameterLoginLastIP.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterLoginLastIP);

			//@LoginLastTime
			this.parameterLoginLastTime = new System.Data.SqlClient.SqlParameter();
            this.parameterLoginLastTime.ParameterName = "@LoginLastTime";
            // DateTime is fixed size, so the Size of 16 set next does not change what is sent.
            this.parameterLoginLastTime.SqlDbType = System.Data.SqlDbType.DateTime;
			this.parameterLoginLastTime.Size = 16;
			this.parameterLoginLastTime.Direction = System.Data.ParameterDirection.Input;
			this.parameterLoginLastTime.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterLoginLastTime);

			//@ModifyPwdTime
			this.parameterModifyPwdTime = new System.Data.SqlClient.SqlParameter();
            this.parameterModifyPwdTime.ParameterName = "@ModifyPwdTime";
            this.parameterModifyPwdTime.SqlDbType = System.Data.SqlDbType.DateTime;
			this.parameterModifyPwdTime.Size = 16;
			this.parameterModifyPwdTime.Direction = System.Data.ParameterDirection.Input;
			this.parameterModifyPwdTime.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterModifyPwdTime);

			//@IsAudit_Flag
			this.parameterIsAudit_Flag = new System.Data.SqlClient.SqlParameter();
            this.parameterIsAudit_Flag.ParameterName = "@IsAudit_Flag";
            // TinyInt holds 0 to 255, which lines up with the Byte property.
            this.parameterIsAudit_Flag.SqlDbType = System.Data.SqlDbType.TinyInt;
			this.parameterIsAudit_Flag.Size = 1;
			this.parameterIsAudit_Flag.Direction = System.Data.ParameterDirection.Input;
			this.parameterIsAudit_Flag.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterIsAudit_Flag);

			//@Auditer
			this.parameterAuditer = new System.Data.SqlClient.SqlParameter();
            this.parameterAuditer.ParameterName = "@Auditer";
            this.parameterAuditer.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterAuditer.Size = 50;
			this.parameterAuditer.Direction = System.Data.ParameterDirection.Input;
			this.parameterAuditer.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAuditer);

			//@AuditTime
			this.parameterAuditTime = new System.Data.SqlClient.SqlParameter();
            this.parameterAuditTime.ParameterName = "@AuditTime";
            this.parameterAuditTime.SqlDbType = System.Data.SqlDbType.DateTime;
			this.parameterAuditTime.Size = 16;
			this.parameterAuditTime.Direction = System.Data.ParameterDirection.Input;
			this.parameterAuditTime.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAuditTime);

			//@Point
			this.parameterPoint = new System.Data.SqlClient.SqlParameter();
            this.parameterPoint.ParameterName = "@Point";
            this.parameterPoint.SqlDbType = System.Data.SqlDbType.Int;
			this.parameterPoint.Size = 4;
			this.parameterPoint.Direction = System.Data.ParameterDirection.Input;
			this.parameterPoint.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterPoint);

			//@EMoneyCount
			this.parameterEMoneyCount = new System.Data.SqlClient.SqlParameter();
            this.parameterEMoneyCount.ParameterName = "@EMoneyCount";
            // Decimal with only Size set: no Precision or Scale is assigned anywhere in this
            // class.
            this.parameterEMoneyCount.SqlDbType = System.Data.SqlDbType.Decimal;
			this.parameterEMoneyCount.Size = 13;
			this.parameterEMoneyCount.Direction = System.Data.ParameterDirection.Input;
			this.parameterEMoneyCount.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterEMoneyCount);

			//@EMoneyCurrent
			this.parameterEMoneyCurrent = new System.Data.SqlClient.SqlParameter();
            this.parameterEMoneyCurrent.ParameterName = "@EMoneyCurrent";
            this.parameterEMoneyCurrent.SqlDbType = System.Data.SqlDbType.Decimal;
			this.parameterEMoneyCurrent.Size = 13;
			this.parameterEMoneyCurrent.Direction = System.Data.ParameterDirection.Input;
			this.parameterEMoneyCurrent.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterEMoneyCurrent);

			//@EMoneyInputLast
			this.parameterEMoneyInputLast = new System.Data.SqlClient.SqlParameter();
            this.parameterEMoneyInputLast.ParameterName = "@EMoneyInputLast";
            this.parameterEMoneyInputLast.SqlDbType = System.Data.SqlDbType.Decimal;
			this.parameterEMoneyInputLast.Size = 13;
			this.parameterEMoneyInputLast.Direction = System.Data.ParameterDirection.Input;
			this.parameterEMoneyInputLast.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterEMoneyInputLast);

			//@EMoneyInputTime
			this.parameterEMoneyInputTime = new System.Data.SqlClient.SqlParameter();
            this.parameterEMoneyInputTime.ParameterName = "@EMoneyInputTime";
            this.parameterEMoneyInputTime.SqlDbType = System.Data.SqlDbType.DateTime;
			this.parameterEMoneyInputTime.Size = 16;
			this.parameterEMoneyInputTime.Direction = System.Data.ParameterDirection.Input;
			this.parameterEMoneyInputTime.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterEMoneyInputTime);

			//@NetName
			this.parameterNetName = new System.Data.SqlClient.SqlParameter();
            this.parameterNetName.ParameterName = "@NetName";
            this.parameterNetName.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterNetName.Size = 100;
			this.parameterNetName.Direction = System.Data.ParameterDirection.Input;
			this.parameterNetName.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterNetName);

			//@RealName
			this.parameterRealName = new System.Data.SqlClient.SqlParameter();
            this.parameterRealName.ParameterName = "@RealName";
            this.parameterRealName.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterRealName.Size = 100;
			this.parameterRealName.Direction = System.Data.ParameterDirection.Input;
			this.parameterRealName.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterRealName);

			//@AreaProvince
			this.parameterAreaProvince = new System.Data.SqlClient.SqlParameter();
            this.parameterAreaProvince.ParameterName = "@AreaProvince";
            this.parameterAreaProvince.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterAreaProvince.Size = 100;
			this.parameterAreaProvince.Direction = System.Data.ParameterDirection.Input;
			this.parameterAreaProvince.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAreaProvince);

			//@AreaCity
			this.parameterAreaCity = new System.Data.SqlClient.SqlParameter();
            this.parameterAreaCity.ParameterName = "@AreaCity";
            this.parameterAreaCity.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterAreaCity.Size = 100;
			this.parameterAreaCity.Direction = System.Data.ParameterDirection.Input;
			this.parameterAreaCity.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAreaCity);

			//@AreaAddress
			this.parameterAreaAddress = new System.Data.SqlClient.SqlParameter();
            this.parameterAreaAddress.ParameterName = "@AreaAddress";
            this.parameterAreaAddress.SqlDbType = System.Data.SqlDbType.VarChar;
			// AreaAddress allows up to 500 characters, the same limit as Favourate, Special and
			// Sign.
			this.parameterAreaAddress.Size = 500;
			this.parameterAreaAddress.Direction = System.Data.ParameterDirection.Input;
			this.parameterAreaAddress.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAreaAddress);

			//@AreaPosttlCode
			this.parameterAreaPosttlCode = new System.Data.SqlClient.SqlParameter();
            this.parameterAreaPosttlCode.ParameterName = "@AreaPosttlCode";
            this.parameterAreaPosttlCode.SqlDbType = System.Data.SqlDbType.VarChar;
			// A 6-character cap: a 7-character postal code would reach the procedure without its
			// last character.
			this.parameterAreaPosttlCode.Size = 6;
			this.parameterAreaPosttlCode.Direction = System.Data.ParameterDirection.Input;
			this.parameterAreaPosttlCode.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAreaPosttlCode);

			//@PhoneCode
			this.parameterPhoneCode = new System.Data.SqlClient.SqlParameter();
            this.parameterPhoneCode.ParameterName = "@PhoneCode";
            this.parameterPhoneCode.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterPhoneCode.Size = 50;
			this.parameterPhoneCode.Direction = System.Data.ParameterDirection.Input;
			this.parameterPhoneCode.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterPhoneCode);

			//@PhoneMobile
			this.parameterPhoneMobile = new System.Data.SqlClient.SqlParameter();
            this.parameterPhoneMobile.ParameterName = "@PhoneMobile";
            this.parameterPhoneMobile.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterPhoneMobile.Size = 50;
			this.parameterPhoneMobile.Direction = System.Data.ParameterDirection.Input;
			this.parameterPhoneMobile.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterPhoneMobile);

			//@Birthday
			this.parameterBirthday = new System.Data.SqlClient.SqlParameter();
            this.parameterBirthday.ParameterName = "@Birthday";
            this.parameterBirthday.SqlDbType = System.Data.SqlDbType.DateTime;
			this.parameterBirthday.Size = 16;
			this.parameterBirthday.Direction = System.Data.ParameterDirection.Input;
			this.parameterBirthday.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterBirthday);

			//@QQ
			this.parameterQQ = new System.Data.SqlClient.SqlParameter();
            this.parameterQQ.ParameterName = "@QQ";
            this.parameterQQ.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterQQ.Size = 50;
			this.parameterQQ.Direction = System.Data.ParameterDirection.Input;
			this.parameterQQ.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterQQ);

			//@MSN
			this.parameterMSN = new System.Data.SqlClient.SqlParameter();
            this.parameterMSN.ParameterName = "@MSN";
            this.parameterMSN.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterMSN.Size = 50;
			this.parameterMSN.Direction = System.Data.ParameterDirection.Input;
			this.parameterMSN.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterMSN);

			//@UC
			this.parameterUC = new System.Data.SqlClient.SqlParameter();
            this.parameterUC.ParameterName = "@UC";
            this.parameterUC.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterUC.Size = 50;
			this.parameterUC.Direction = System.Data.ParameterDirection.Input;
			this.parameterUC.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterUC);

			//@PoPo
			this.parameterPoPo = new System.Data.SqlClient.SqlParameter();
            this.parameterPoPo.ParameterName = "@PoPo";
            this.parameterPoPo.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterPoPo.Size = 50;
			this.parameterPoPo.Direction = System.Data.ParameterDirection.Input;
			this.parameterPoPo.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterPoPo);

			//@Degree_Type
			this.parameterDegree_Type = new System.Data.SqlClient.SqlParameter();
            this.parameterDegree_Type.ParameterName = "@Degree_Type";
            this.parameterDegree_Type.SqlDbType = System.Data.SqlDbType.Int;
			this.parameterDegree_Type.Size = 2;
			this.parameterDegree_Type.Direction = System.Data.ParameterDirection.Input;
			this.parameterDegree_Type.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterDegree_Type);

			//@Earning_Type
			this.parameterEarning_Type = new System.Data.SqlClient.SqlParameter();
            this.parameterEarning_Type.ParameterName = "@Earning_Type";
            this.parameterEarning_Type.SqlDbType = System.Data.SqlDbType.Int;
			this.parameterEarning_Type.Size = 2;
			this.parameterEarning_Type.Direction = System.Data.ParameterDirection.Input;
			this.parameterEarning_Type.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterEarning_Type);

			//@Animal_Type
			this.parameterAnimal_Type = new System.Data.SqlClient.SqlParameter();
            this.parameterAnimal_Type.ParameterName = "@Animal_Type";
            this.parameterAnimal_Type.SqlDbType = System.Data.SqlDbType.Int;
			this.parameterAnimal_Type.Size = 2;
			this.parameterAnimal_Type.Direction = System.Data.ParameterDirection.Input;
			this.parameterAnimal_Type.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAnimal_Type);

			//@Blood_Type
			this.parameterBlood_Type = new System.Data.SqlClient.SqlParameter();
            this.parameterBlood_Type.ParameterName = "@Blood_Type";
            this.parameterBlood_Type.SqlDbType = System.Data.SqlDbType.Int;
			this.parameterBlood_Type.Size = 2;
			this.parameterBlood_Type.Direction = System.Data.ParameterDirection.Input;
			this.parameterBlood_Type.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterBlood_Type);

			//@Star_Type
			this.parameterStar_Type = new System.Data.SqlClient.SqlParameter();
            this.parameterStar_Type.ParameterName = "@Star_Type";
            this.parameterStar_Type.SqlDbType = System.Data.SqlDbType.Int;
			this.parameterStar_Type.Size = 2;
			this.parameterStar_Type.Direction = System.Data.ParameterDirection.Input;
			this.parameterStar_Type.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterStar_Type);

			//@Job
			this.parameterJob = new System.Data.SqlClient.SqlParameter();
            this.parameterJob.ParameterName = "@Job";
            this.parameterJob.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterJob.Size = 100;
			this.parameterJob.Direction = System.Data.ParameterDirection.Input;
			this.parameterJob.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterJob);

			//@Company
			this.parameterCompany = new System.Data.SqlClient.SqlParameter();
            this.parameterCompany.ParameterName = "@Company";
            this.parameterCompany.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterCompany.Size = 100;
			this.parameterCompany.Direction = System.Data.ParameterDirection.Input;
			this.parameterCompany.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterCompany);

			//@School
			this.parameterSchool = new System.Data.SqlClient.SqlParameter();
            this.parameterSchool.ParameterName = "@School";
            this.parameterSchool.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterSchool.Size = 100;
			this.parameterSchool.Direction = System.Data.ParameterDirection.Input;
			this.parameterSchool.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterSchool);

			//@Favourate
			this.parameterFavourate = new System.Data.SqlClient.SqlParameter();
            this.parameterFavourate.ParameterName = "@Favourate";
            this.parameterFavourate.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterFavourate.Size = 500;
			this.parameterFavourate.Direction = System.Data.ParameterDirection.Input;
			this.parameterFavourate.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterFavourate);

			//@Special
			this.parameterSpecial = new System.Data.SqlClient.SqlParameter();
            this.parameterSpecial.ParameterName = "@Special";
            this.parameterSpecial.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterSpecial.Size = 500;
			this.parameterSpecial.Direction = System.Data.ParameterDirection.Input;
			this.parameterSpecial.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterSpecial);

			//@Sign
			this.parameterSign = new System.Data.SqlClient.SqlParameter();
            this.parameterSign.ParameterName = "@Sign";
            this.parameterSign.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterSign.Size = 500;
			this.parameterSign.Direction = System.Data.ParameterDirection.Input;
			this.parameterSign.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterSign);

			//@HomePage
			this.parameterHomePage = new System.Data.SqlClient.SqlParameter();
            this.parameterHomePage.ParameterName = "@HomePage";
            this.parameterHomePage.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterHomePage.Size = 200;
			this.parameterHomePage.Direction = System.Data.ParameterDirection.Input;
			this.parameterHomePage.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterHomePage);

			//@Blog
			this.parameterBlog = new System.Data.SqlClient.SqlParameter();
            this.parameterBlog.ParameterName = "@Blog";
            this.parameterBlog.SqlDbType = System.Data.SqlDbType.VarChar;
			this.parameterBlog.Size = 200;
			this.parameterBlog.Direction = System.Data.ParameterDirection.Input;
			this.parameterBlog.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterBlog);

			//@Remark
			this.parameterRemark = new System.Data.SqlClient.SqlParameter();
            this.parameterRemark.ParameterName = "@Remark";
            this.parameterRemark.SqlDbType = System.Data.SqlDbType.VarChar;
			// 2000 is the largest Size in this method, so Remark is the field least likely to be
			// truncated.
			this.parameterRemark.Size = 2000;
			this.parameterRemark.Direction = System.Data.ParameterDirection.Input;
			this.parameterRemark.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterRemark);

			//@Title_Type
			this.parameterTitle_Type = new System.Data.SqlClient.SqlParameter();
            this.parameterTitle_Type.ParameterName = "@Title_Type";
            // Title_Type is the only "_Type" parameter given Size 4, which matches its int
            // property.
            this.parameterTitle_Type.SqlDbType = System.Data.SqlDbType.Int;
			this.parameterTitle_Type.Size = 4;
			this.parameterTitle_Type.Direction = System.Data.ParameterDirection.Input;
			this.parameterTitle_Type.Value = System.DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterTitle_Type);

			//@Del_Flag
			this.parameterDel_Flag = new System.Data.SqlClient.SqlParameter();
            this.parameterDel_Flag.ParameterName = "@Del_Flag";
            // Del_Flag and IsAudit_Flag are configured identically: TinyInt, Size 1, Input,
            // starting at DBNull.Value.
            this.parameterDel_Flag.SqlDbType = System.Data.SqlDbType.TinyInt;
			this.parameterDel_Flag.Size = 1;
			this.parameterDel_Flag.Direction = System.Data.ParameterDirection.Input;
			this.parameterDel_Flag.Value = System.DBNull.Value;
            // This is the last of the 55 Add calls made by this class. From here on, the
            // parameters change only through their Value properties.
            this.m_cmd.Parameters.Add(this.parameterDel_Flag);

        }

    }
}
