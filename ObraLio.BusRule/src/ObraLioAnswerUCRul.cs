/*
 * Runs insert, update and delete for ObraLioAnswerUC records through the up_ObraLioAnswerUC
 * commands. Insert and update return false for null input or any exception, while delete returns
 * false only for null and passes database errors on to the caller. DeleteObraLioAnswerUC loads the
 * record by row ID through ObraLioAnswerUCFac and converts the delete result into a message
 * string. Each call uses a fresh command that receives the entity and then executes.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    public class ObraLioAnswerUCRul
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ObraLioAnswerUCRul()
        {
        }
        #endregion

        #region 方法
        /// <summary>
        /// 删除一个回答

        /// </summary>
        /// <param name="rowID" type="int">
        ///     <para>
        /// 要删除回答的编号
        ///     </para>
        /// </param>
        /// <returns>
        ///     <para>返回删除是否成功的字符串</para>
        /// </returns>
        public string DeleteObraLioAnswerUC(int rowID)
        {
            string message = "";

            // Because DeleteObraLioAnswerUCEntity rethrows, a database error propagates out of here
            // instead of producing the failure message.
            ObraLioAnswerUC iaskanswer = ObraLioAnswerUCFac.GetObraLioAnswerUC(rowID);

            // A null from the lookup is the only way to reach the failure message, because the
            // delete either succeeds or throws.
            if (DeleteObraLioAnswerUCEntity(iaskanswer))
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
        public static bool InsertObraLioAnswerUCEntity(ObraLioAnswerUC obj)
        {
            // Only null is turned away; an entity with no data still goes to the insert command.
            if (obj == null) return false;

            up_ObraLioAnswerUCInsert t = new up_ObraLioAnswerUCInsert();
            try
            {
                // The entity is passed to the command first, then executed; true is returned only
                // if neither call throws.
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch (Exception ex)
            {
                // Insert swallows the exception and reports false.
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
        public static bool UpdateObraLioAnswerUCEntity(ObraLioAnswerUC obj)
        {
            // Update has the same null-only guard as insert and likewise turns any exception into
            // false.
            if (obj == null) return false;

            up_ObraLioAnswerUCUpdate t = new up_ObraLioAnswerUCUpdate();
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
        public static bool DeleteObraLioAnswerUCEntity(ObraLioAnswerUC obj)
        {
            if (obj == null) return false;

            up_ObraLioAnswerUCDelete t = new up_ObraLioAnswerUCDelete();
            try
            {
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch (Exception ex)
            {
                // Delete, unlike insert and update, hands the caught exception back to the caller;
                // the finally block still runs as it leaves.
                throw ex;
            }
            finally
            {
                // This clears only the method's own reference to the entity.
                obj = null;
            }
        }
        #endregion
	

        #endregion
    }
}
