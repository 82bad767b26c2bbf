/*
 * Wraps the m2_ArticleDelete stored procedure. InitCommand names it, then ConfigParameter adds one
 * integer input, @ArticleID, to m_cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class m2_ArticleDelete : BaseExecute
	{
		private SqlParameter paraArticleID; 
		
        public m2_ArticleDelete() 
		{ 
			InitCommand("m2_ArticleDelete");		
			ConfigParameter();
		}
		
		public int ArticleID
        {
			set { paraArticleID.Value = value; }
			// Reading ArticleID before assignment casts DBNull.Value to int and throws
			// InvalidCastException; left unset, @ArticleID is passed as NULL.
			get { return (int)paraArticleID.Value; }
		}
		
		public void ConfigParameter()
        {
			 paraArticleID = new SqlParameter();
			paraArticleID.ParameterName = "@ArticleID";
			paraArticleID.SqlDbType = System.Data.SqlDbType.Int;
			paraArticleID.Size = 4;
			paraArticleID.Direction = System.Data.ParameterDirection.Input;
			paraArticleID.Value      = DBNull.Value;
			m_cmd.Parameters.Add(paraArticleID);
			
		}
	}

}
