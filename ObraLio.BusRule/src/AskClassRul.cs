/*
 * Persists AskClass records and runs the category-tree queries that AskClassRulEntity builds on.
 * Insert, update and delete each build an up_AskClass command, give it the entity and report
 * success as a bool, swallowing any exception. DeleteAskClass loads the record by ID first and
 * turns the outcome into a message string. AskClassHasChild returns the rows found under a RowID,
 * getParentClass maps the first row of another query into an AskClass, and changeRank and
 * getLastSEQ each run a single command.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;
using System.Data;

namespace ObraLio.BusRule
{
    public class AskClassRul
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public AskClassRul()
        {
        }

        #endregion

        #region 方法
        /// <summary>
        /// 删除一个分类

        /// </summary>
        /// <param name="rowID" type="int">
        ///     <para>
        /// 要删除分类的编号
        ///     </para>
        /// </param>
        /// <returns>
        ///     <para>返回删除是否成功的字符串</para>
        /// </returns>
        public string DeleteAskClass(int rowID)
        {
            string message = "";

            // A null from the lookup makes DeleteAskClassEntity return false, so a missing record
            // produces the failure message rather than an exception.
            AskClass askclass = AskClassFac.GetAskClass(rowID);

            if (DeleteAskClassEntity(askclass))
            {
                message = "删除成功";
            }
            else
            {
                message = "删除失败";
            }

            return message;
        }

        #endregion

        #region 静态方法

        #region 基础 CURD 方法

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="obj">需要被插入的对象</param>
        /// <returns></returns>
        public static bool InsertAskClassEntity(AskClass obj)
        {
            // Only null is rejected; the AskClass methods here have no IsEmpty check before the
            // command runs.
            if (obj == null) return false;

            up_AskClassInsert t = new up_AskClassInsert();
            try
            {
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch
            {
                // The bare catch turns any failure into false, the same outcome as the typed
                // catches below.
                return false;
            }
            finally
            {
                obj = null;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="obj">需要被修改的对象</param>
        /// <returns></returns>
        public static bool UpdateAskClassEntity(AskClass obj)
        {
            if (obj == null) return false;

            up_AskClassUpdate t = new up_AskClassUpdate();
            try
            {
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                obj = null;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="obj">需要被删除的对象</param>
        /// <returns></returns>
        public static bool DeleteAskClassEntity(AskClass obj)
        {
            if (obj == null) return false;

            up_AskClassDelete t = new up_AskClassDelete();
            try
            {
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                obj = null;
            }
        }

        public static DataTable AskClassHasChild(int RowID)
        {
            try
            {
                // The procedure wrapper receives the parent RowID, and its result table is
                // returned unchanged; callers read the RowID column and, in IsParChild, ParID.
                AskClassHasChild_sp askhas = new AskClassHasChild_sp();

                askhas.RowID = RowID;

                return (DataTable)askhas.ExecDataTable();
            }
            catch
            {
                // Any failure returns null rather than an empty table, so callers have to test for
                // null before reading Rows.
                return null;
            }

        }
        public static AskClass getParentClass(int ParID)
        {
            AskClass ask = new AskClass();
            getParent_sp askann = new getParent_sp();
            askann.ParID = ParID;
            // This query is not inside a try, so a database error propagates to the caller.
            DataTable dt = askann.ExecDataTable();
            // An empty result returns null, and the AskClass created above is then discarded.
            if (dt.Rows.Count > 0)
            {
                // Only the first row is used; ClassType is copied as text and the three numeric
                // columns are parsed from their string form, so a DBNull in any of them, which
                // gives an empty string, makes int.Parse throw.
                ask.ClassType = dt.Rows[0]["ClassType"].ToString();
                ask.ParID = int.Parse(dt.Rows[0]["ParID"].ToString());
                ask.RowID = int.Parse(dt.Rows[0]["RowID"].ToString());
                ask.TaxisID = int.Parse(dt.Rows[0]["TaxisID"].ToString());
                return ask;
            }
            else
                return null;
        }

        /// <summary>
        /// 改变排序
        /// </summary>
        /// <param name="RowID"></param>
        /// <param name="Action"></param>
        public static void changeRank(int RowID, string Action)
        {
            ChangeRank_sp ask = new ChangeRank_sp();
            // Action is passed through unchanged; any error the command raises is discarded by the
            // empty catch, so the caller gets no sign of failure.
            ask.Action = Action;
            ask.RowID = RowID;
            try
            {
                ask.ExecNoQuery();
            }
            catch { }
        }


        public static int getLastSEQ()
        {
            up_AskClassgetLastSEQ aaa = new up_AskClassgetLastSEQ();
            // The scalar is converted to text and parsed, so a result that is not an integer
            // string makes int.Parse throw, and nothing here catches it.
            return int.Parse((aaa.ExecScalar()).ToString());
        }


        #endregion

        #endregion
    }
}
