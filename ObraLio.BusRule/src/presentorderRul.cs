/*
 * Performs insert, update and delete for presentorder records through the up_presentorder
 * commands. Update and delete return false for null input or any exception, but insert returns
 * false only for null and rethrows database errors to its caller. Deletepresentorder takes a
 * decimal row ID, loads the record through presentorderFac and converts the delete result into a
 * message string.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    public class presentorderRul
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public presentorderRul()
        {
        }
        #endregion

        #region 方法

        /// <summary>
        /// 删除
        /// </summary>
        public string Deletepresentorder(decimal rowID)
        {
            string message = "";

            // A null from the lookup makes the delete return false, which gives the failure
            // message.
            presentorder presentorder = presentorderFac.Getpresentorder(rowID);

            if (DeletepresentorderEntity(presentorder))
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
        public static bool InsertpresentorderEntity(presentorder obj)
        {
            // Null is the only input refused; any other entity goes to the insert command.
            if (obj == null) return false;

            up_presentorderInsert t = new up_presentorderInsert();
            try
            {
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch (Exception ex)
            {
                // Unlike update and delete here, an insert failure reaches the caller as an
                // exception rather than false; the finally block still runs.
                throw ex;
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
        public static bool UpdatepresentorderEntity(presentorder obj)
        {
            if (obj == null) return false;

            up_presentorderUpdate t = new up_presentorderUpdate();
            try
            {
                // The entity's values are handed to the command before it executes.
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch (Exception ex)
            {
                // Update swallows the exception and reports false.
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
        public static bool DeletepresentorderEntity(presentorder obj)
        {
            // A null order, such as a failed lookup would give, returns false before any command
            // exists.
            if (obj == null) return false;

            up_presentorderDelete t = new up_presentorderDelete();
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

        #endregion


        #endregion
    }
}
