/*
 * Wraps the m2_ArticleByTypeID stored procedure. After InitCommand names the procedure,
 * ConfigParameter attaches its single integer input, @ArticleTypeID, to m_cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class m2_ArticleByTypeID : BaseExecute
	{
		private SqlParameter paraArticleTypeID; 
		
        public m2_ArticleByTypeID() 
		{ 
			InitCommand("m2_ArticleByTypeID");		
			ConfigParameter();
		}
		
		public int ArticleTypeID
        {
			set { paraArticleTypeID.Value = value; }
			// Value is DBNull.Value until ArticleTypeID is assigned, so an early read throws
			// InvalidCastException and an unassigned parameter reaches the procedure as NULL.
			get { return (int)paraArticleTypeID.Value; }
		}
		
		public void ConfigParameter()
        {
			 paraArticleTypeID = new SqlParameter();
			paraArticleTypeID.ParameterName = "@ArticleTypeID";
			paraArticleTypeID.SqlDbType = System.Data.SqlDbType.Int;
			paraArticleTypeID.Size = 4;
			paraArticleTypeID.Direction = System.Data.ParameterDirection.Input;
			paraArticleTypeID.Value      = DBNull.Value;
			m_cmd.Parameters.Add(paraArticleTypeID);
			
		}
	}

}
