/*
 * Persists ObraLioContent records through the up_ObraLioContent insert, update and delete
 * commands, each reporting success as a bool. A null entity or any exception during the command's
 * receive or execute step gives false. DeleteObraLioContent is the ID-based path: it fetches the
 * record through ObraLioContentFac, deletes it and returns one of two message strings.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    public class ObraLioContentRul
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ObraLioContentRul()
        {
        }
        #endregion

        #region 方法
        /// <summary>
        /// 删除一个问题

        /// </summary>
        /// <param name="rowID" type="int">
        ///     <para>
        /// 要删除问题的编号
        ///     </para>
        /// </param>
        /// <returns>
        ///     <para>返回删除是否成功的字符串</para>
        /// </returns>
        public string DeleteObraLioContent(int rowID)
        {
            string message = "";

            // A null result from the fetch makes the delete return false, so the caller gets the
            // failure message rather than an exception.
            ObraLioContent iaskcontent = ObraLioContentFac.GetObraLioContent(rowID);

            if (DeleteObraLioContentEntity(iaskcontent))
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
        public static bool InsertObraLioContentEntity(ObraLioContent obj)
        {
            // Insert refuses null and nothing else; the content's fields are not checked here.
            if (obj == null) return false;

            up_ObraLioContentInsert t = new up_ObraLioContentInsert();
            try
            {
                // ReceiveParameter must come before ExecNoQuery so the command has the entity's
                // values when it runs.
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch (Exception ex)
            {
                // The exception is discarded, leaving false as the caller's only sign of failure.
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
        public static bool UpdateObraLioContentEntity(ObraLioContent obj)
        {
            // Update applies the same null-only guard, so any non-null content reaches the
            // command.
            if (obj == null) return false;

            up_ObraLioContentUpdate t = new up_ObraLioContentUpdate();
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
        public static bool DeleteObraLioContentEntity(ObraLioContent obj)
        {
            // A null content, including one from a failed lookup, returns false before any command
            // is created.
            if (obj == null) return false;

            up_ObraLioContentDelete t = new up_ObraLioContentDelete();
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
                // Only the local parameter is cleared; the caller's object is unaffected.
                obj = null;
            }
        }
        #endregion
        #endregion
    }
}
