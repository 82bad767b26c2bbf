/*
 * Holds site-wide settings as independent properties: text values such as names, URLs, keywords
 * and help, byte switches, and numeric limits and counts. Each setter stores its value as given.
 * No range, length or consistency check is made, and no setting is derived from another.
 */
using System;

namespace ObraLio.DataEntity
{
    public class SystemConfig : BaseEntity
	{
		private String m_WebName;
		private String m_WebURL;
		private String m_KeyWords;
		private String m_CopyRight;
		private String m_ErrorPage;
		/// <summary>
		/// AllowReg, AutoPass and AllowTimeOut are bytes rather than bools, so each accepts 0 to
		/// 255. The class does not reduce them to two states.
		/// </summary>
		private Byte m_AllowReg;
		private Byte m_AutoPass;
		private String m_NewUserType;
		/// <summary>
		/// AllowFiletype, Wordssift and UserNamesift are each a single stored string. This class
		/// does not split them into separate entries.
		/// </summary>
		private String m_AllowFiletype;
		private String m_Wordssift;
		/// <summary>
		/// MemberBaseNum, AskBaseNum, BaseAskNum and BaseAnswerNum are plain ints that accept
		/// negatives and are not related to one another by any code here.
		/// </summary>
		private int m_MemberBaseNum;
		private int m_AskBaseNum;
		private String m_SysHelp;
		private int m_BaseAskNum;
		private int m_BaseAnswerNum;
		/// <summary>
		/// UploadSize and TimeOutDate are bare ints with no unit recorded here, and negative values
		/// are accepted.
		/// </summary>
		private int m_UploadSize;
		private Byte m_AllowTimeOut;
		private int m_TimeOutDate;
		/// <summary>
		/// UserNameMin and UserNameMax are set separately with no check between them, so a pair
		/// such as 20 and 4 is stored as given.
		/// </summary>
		private int m_UserNameMin;
		private int m_UserNameMax;
		private String m_UserNamesift;
		private String m_Logo;
		public SystemConfig()
		{
			InitMetaData();
		}

		public	String WebName
		{ 
			get{ return m_WebName;} 
			set{ m_WebName = value;} 
		}
		public	String WebURL
		{ 
			get{ return m_WebURL;} 
			set{ m_WebURL = value;} 
		}
		public	String KeyWords
		{ 
			get{ return m_KeyWords;} 
			set{ m_KeyWords = value;} 
		}
		public	String CopyRight
		{ 
			get{ return m_CopyRight;} 
			set{ m_CopyRight = value;} 
		}
		public	String ErrorPage
		{ 
			get{ return m_ErrorPage;} 
			set{ m_ErrorPage = value;} 
		}
		public	Byte AllowReg
		{ 
			get{ return m_AllowReg;} 
			set{ m_AllowReg = value;} 
		}
		public	Byte AutoPass
		{ 
			get{ return m_AutoPass;} 
			set{ m_AutoPass = value;} 
		}
		public	String NewUserType
		{ 
			get{ return m_NewUserType;} 
			set{ m_NewUserType = value;} 
		}
		public	String AllowFiletype
		{ 
			get{ return m_AllowFiletype;} 
			set{ m_AllowFiletype = value;} 
		}
		public	String Wordssift
		{ 
			get{ return m_Wordssift;} 
			set{ m_Wordssift = value;} 
		}
		public	int MemberBaseNum
		{ 
			get{ return m_MemberBaseNum;} 
			set{ m_MemberBaseNum = value;} 
		}
		public	int AskBaseNum
		{ 
			get{ return m_AskBaseNum;} 
			set{ m_AskBaseNum = value;} 
		}
		public	String SysHelp
		{ 
			get{ return m_SysHelp;} 
			set{ m_SysHelp = value;} 
		}
		public	int BaseAskNum
		{ 
			get{ return m_BaseAskNum;} 
			set{ m_BaseAskNum = value;} 
		}
		public	int BaseAnswerNum
		{ 
			get{ return m_BaseAnswerNum;} 
			set{ m_BaseAnswerNum = value;} 
		}
		public	int UploadSize
		{ 
			get{ return m_UploadSize;} 
			set{ m_UploadSize = value;} 
		}
		public	Byte AllowTimeOut
		{ 
			get{ return m_AllowTimeOut;} 
			set{ m_AllowTimeOut = value;} 
		}
		public	int TimeOutDate
		{ 
			get{ return m_TimeOutDate;} 
			set{ m_TimeOutDate = value;} 
		}
		public	int UserNameMin
		{ 
			get{ return m_UserNameMin;} 
			set{ m_UserNameMin = value;} 
		}
		public	int UserNameMax
		{ 
			get{ return m_UserNameMax;} 
			set{ m_UserNameMax = value;} 
		}
		public	String UserNamesift
		{ 
			get{ return m_UserNamesift;} 
			set{ m_UserNamesift = value;} 
		}
		public	String Logo
		{ 
			get{ return m_Logo;} 
			set{ m_Logo = value;} 
		}
	}
}
