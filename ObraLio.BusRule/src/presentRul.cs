/*
 * Performs insert, update and delete for present records via the up_present commands and reports
 * each result as a bool. A null entity or any exception during the command's receive or execute
 * step gives false. Deletepresent takes a decimal row ID, loads the record through presentFac,
 * deletes it and returns a success or failure message string.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    public class presentRul
    {
        #region 构造函数
        /// <summary>
        /// 构造函数

        /// </summary>
        public presentRul()
        {
        }

        #endregion

        #region 方法
        /// <summary>
        /// 删除
        /// </summary>
        public string Deletepresent(decimal rowID)
        {
            string message = "";

            // The lookup takes the decimal ID as given; a null result makes the delete return
            // false.
            present present = presentFac.Getpresent(rowID);

            if (DeletepresentEntity(present))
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
        public static bool InsertpresentEntity(present obj)
        {
            // Only null is refused before the insert command is built.
            if (obj == null) return false;

            up_presentInsert t = new up_presentInsert();
            try
            {
                // The command receives the entity first and is then executed; true is returned
                // only when both calls complete.
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is dropped, so failures surface only as false.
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
        public static bool UpdatepresentEntity(present obj)
        {
            // Update has the same null-only guard and exception handling as insert.
            if (obj == null) return false;

            up_presentUpdate t = new up_presentUpdate();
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
        public static bool DeletepresentEntity(present obj)
        {
            if (obj == null) return false;

            up_presentDelete t = new up_presentDelete();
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
                // This clears the local parameter only; the caller's present object is untouched.
                obj = null;
            }
        }

        #endregion

        #endregion
    }
}
