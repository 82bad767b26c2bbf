/*
 * Maps ObraLioAnswer records onto the up_ObraLioAnswer insert, update and delete commands. The
 * static methods return false for null input or for any exception raised while the command
 * receives and executes the entity, and true otherwise. DeleteObraLioAnswer takes a row ID,
 * fetches the record through ObraLioAnswerFac, deletes it and reports the result as one of two
 * message strings.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    public class ObraLioAnswerRul
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ObraLioAnswerRul()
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
        public string DeleteObraLioAnswer(int rowID)
        {
            string message = "";

            // If the fetch yields null, the delete below returns false and the failure message is
            // returned.
            ObraLioAnswer iaskanswer = ObraLioAnswerFac.GetObraLioAnswer(rowID);

            if (DeleteObraLioAnswerEntity(iaskanswer))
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
        public static bool InsertObraLioAnswerEntity(ObraLioAnswer obj)
        {
            // Only a null entity is refused before the command is built.
            if (obj == null) return false;

            up_ObraLioAnswerInsert t = new up_ObraLioAnswerInsert();
            try
            {
                // ReceiveParameter runs before ExecNoQuery so the command executes with this
                // entity's values.
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch (Exception ex)
            {
                // All exceptions become false; none reach the caller.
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
        public static bool UpdateObraLioAnswerEntity(ObraLioAnswer obj)
        {
            // No IsEmpty check is made, so any non-null answer is sent to the update command.
            if (obj == null) return false;

            up_ObraLioAnswerUpdate t = new up_ObraLioAnswerUpdate();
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
        public static bool DeleteObraLioAnswerEntity(ObraLioAnswer obj)
        {
            // A null answer, including one returned by a failed lookup, returns false without
            // running the delete.
            if (obj == null) return false;

            up_ObraLioAnswerDelete t = new up_ObraLioAnswerDelete();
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
                // Only the local parameter is cleared; the caller keeps its reference to the
                // answer.
                obj = null;
            }
        }

        #endregion
        #endregion
    }
}
