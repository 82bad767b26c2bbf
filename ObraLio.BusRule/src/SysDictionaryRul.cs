/*
 * Reads system dictionary entries through two stored-procedure commands, one by row number and one
 * by category.
 */
using System;
using System.Data;
using ObraLio.DataLogic;

namespace ObraLio.BusRule
{
    /// <summary>
    /// 系统字典：按编号取说明，按所属类别取列表。
    /// </summary>
    public class SysDictionaryRul
    {
        /// <summary>
        /// 返回字典项的说明，没有该项时返回空串
        /// </summary>
        public static string GetModelComment(int rowID)
        {
            up_getModelComment t = new up_getModelComment();
            t.RowID = rowID;
            DataTable dt = t.ExecDataTable();
            // Only the first row counts; no row gives an empty string, and so does a NULL comment,
            // since DBNull.ToString returns an empty string.
            return dt.Rows.Count > 0 ? dt.Rows[0]["ModelComment"].ToString() : "";
        }

        /// <summary>
        /// 返回某一类别（如 sex、Blood_Type）的全部字典项
        /// </summary>
        public static DataTable GetModelCommentList(string owner)
        {
            up_getModelCommentList t = new up_getModelCommentList();
            t.Owner = owner;
            return t.ExecDataTable();
        }
    }
}
