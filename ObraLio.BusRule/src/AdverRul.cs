/*
 * Wraps the insert, update and delete commands for Adver records in methods that report success as
 * a bool instead of throwing. Add, Modify and Delete are instance shortcuts to the static
 * InsertEntity, UpdateEntity and DeleteEntity. Delete first loads the record through AdverFac by
 * its ID, so the static method receives a whole entity. Each static method builds a fresh command,
 * hands it the entity, executes it and turns any exception into false.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    public class AdverRul
    {
        #region 构造函数

        /// <summary>
        /// 构造函数

        /// </summary>
        public AdverRul()
        {
        }
     
        #endregion

        #region 方法

        /// <summary>
        /// 添加

        /// </summary>
        /// <returns></returns>
        public bool Add(Adver obj) { return InsertEntity(obj); }

        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        public bool Modify(Adver obj) { return UpdateEntity(obj); }

        /// <summary>
        /// 删除

        /// </summary>
        /// <returns></returns>
        public bool Delete(int adID)
        {
            // If the lookup yields null or an entity flagged IsEmpty, DeleteEntity returns false
            // before any command is built.
            Adver obj = AdverFac.GetEntity(adID);
            return DeleteEntity(obj);
        }
        #endregion

        #region 静态方法


        #region 基础 CURD 方法

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="obj">需要被插入的对象</param>
        /// <returns></returns>
        public static bool InsertEntity(Adver obj)
        {
            // Insert rejects only null; it does not check IsEmpty, so an empty entity is still
            // passed to the command.
            if (obj == null) return false;

            m2_AdverInsert t = new m2_AdverInsert();
            try
            {
                // The command takes the entity through ReceiveParameter and only then is executed;
                // reaching return true means ExecNoQuery raised nothing.
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch (Exception ex)
            {
                // A failure in ReceiveParameter or ExecNoQuery ends here, so the caller learns
                // only that the write failed, not why.
                return false;
            }
            finally
            {
                // Setting the parameter to null clears only this method's local reference; the
                // caller's variable still refers to the object.
                obj = null;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="obj">需要被修改的对象</param>
        /// <returns></returns>
        public static bool UpdateEntity(Adver obj)
        {
            // Update and delete also refuse an entity flagged IsEmpty, so Modify on an empty
            // object returns false without touching the database.
            if (obj == null || obj.IsEmpty) return false;

            m2_AdverUpdate t = new m2_AdverUpdate();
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
        public static bool DeleteEntity(Adver obj)
        {
            if (obj == null || obj.IsEmpty) return false;

            m2_AdverDelete t = new m2_AdverDelete();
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
