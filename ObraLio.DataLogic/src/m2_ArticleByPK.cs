/*
 * Wraps the m2_ArticleByPK stored procedure. InitCommand names it, then ConfigParameter adds one
 * integer input, @ArticleID, to m_cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class m2_ArticleByPK : BaseExecute
	{
		private SqlParameter paraArticleID; 
		
        public m2_ArticleByPK() 
		{ 
			InitCommand("m2_ArticleByPK");		
			ConfigParameter();
		}
		
		public int ArticleID
        {
			set { paraArticleID.Value = value; }
			// @ArticleID defaults to DBNull.Value, so reading ArticleID before setting it throws
			// InvalidCastException; unset, it is sent as NULL.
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
