/*
 * Writes ObraLioIntegral records through the up_ObraLioIntegral insert, update and delete
 * commands. Each static method returns false for a null entity or for any exception raised while
 * the command receives and executes it, and true otherwise. DeleteObraLioIntegral deletes by row
 * ID: it loads the record through ObraLioIntegralFac, passes it to the entity delete and maps the
 * bool to one of two message strings.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    public class ObraLioIntegralRul
    {
        #region 构造函数

        /// <summary>
        /// 构造函数

        /// </summary>
        public ObraLioIntegralRul()
        {
        }

        #endregion

        #region 方法
        /// <summary>
        /// 删除一条积分记录

        /// </summary>
        /// <param name="rowID" type="int">
        ///     <para>
        /// 要删除积分记录的编号
        ///     </para>
        /// </param>
        /// <returns>
        ///     <para>返回删除是否成功的字符串</para>
        /// </returns>
        public string DeleteObraLioIntegral(int rowID)
        {
            string message = "";

            // A null from the lookup leads to false from the delete and therefore to the failure
            // message.
            ObraLioIntegral iaskintegral = ObraLioIntegralFac.GetObraLioIntegral(rowID);

            if (DeleteObraLioIntegralEntity(iaskintegral))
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
        public static bool InsertObraLioIntegralEntity(ObraLioIntegral obj)
        {
            // Insert checks only for null; no other property of the record is validated here.
            if (obj == null) return false;

            up_ObraLioIntegralInsert t = new up_ObraLioIntegralInsert();
            try
            {
                // ReceiveParameter precedes ExecNoQuery so the command executes with this record's
                // values.
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch (Exception ex)
            {
                // All exceptions are swallowed; the caller sees only false.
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
        public static bool UpdateObraLioIntegralEntity(ObraLioIntegral obj)
        {
            // With no IsEmpty check, any non-null record is sent to the update command.
            if (obj == null) return false;

            up_ObraLioIntegralUpdate t = new up_ObraLioIntegralUpdate();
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
        public static bool DeleteObraLioIntegralEntity(ObraLioIntegral obj)
        {
            // A null record, as a failed lookup in DeleteObraLioIntegral would give, returns false
            // without running the delete.
            if (obj == null) return false;

            up_ObraLioIntegralDelete t = new up_ObraLioIntegralDelete();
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
                // Only the method's local reference is cleared.
                obj = null;
            }
        }

        #endregion
	

        #endregion
    }
}
