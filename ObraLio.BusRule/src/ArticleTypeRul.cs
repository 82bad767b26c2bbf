/*
 * Turns ArticleType entities into insert, update and delete commands and reports each outcome as a
 * bool. Add and Modify pass the entity straight to the static InsertEntity and UpdateEntity.
 * Delete takes an ID, loads the record through ArticleTypeFac and passes it to DeleteEntity. In
 * every static method a new command receives the entity, is executed, and any exception is turned
 * into false.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;
namespace ObraLio.BusRule
{
    public class ArticleTypeRul
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ArticleTypeRul()
        {
        }
     
        #endregion

        #region 方法


        /// <summary>
        /// 添加
        /// </summary>
        /// <returns></returns>
        public bool Add(ArticleType obj) { return InsertEntity(obj); }

        /// <summary>
        /// 修改

        /// </summary>
        /// <returns></returns>
        public bool Modify(ArticleType obj) { return UpdateEntity(obj); }

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        public bool Delete(int articleTypeID)
        {
            // The delete goes through a loaded entity rather than the bare ID; a null or IsEmpty
            // result makes DeleteEntity return false.
            ArticleType obj = ArticleTypeFac.GetEntity(articleTypeID);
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
        public static bool InsertEntity(ArticleType obj)
        {
            // Insert checks for null only, so an ArticleType flagged IsEmpty still reaches the
            // insert command.
            if (obj == null) return false;

            m2_ArticleTypeInsert t = new m2_ArticleTypeInsert();
            try
            {
                // The entity is given to the command first and the command is then executed; true
                // is returned only when neither step throws.
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch (Exception ex)
            {
                // Every failure collapses to false; the exception itself is not passed on.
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
        public static bool UpdateEntity(ArticleType obj)
        {
            // An IsEmpty entity is refused before a command is created, so Modify returns false
            // for it.
            if (obj == null || obj.IsEmpty) return false;

            m2_ArticleTypeUpdate t = new m2_ArticleTypeUpdate();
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
        public static bool DeleteEntity(ArticleType obj)
        {
            // The same null and IsEmpty guard as update keeps an empty record from reaching the
            // delete command.
            if (obj == null || obj.IsEmpty) return false;

            m2_ArticleTypeDelete t = new m2_ArticleTypeDelete();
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
                // Only the local reference is cleared; the caller's ArticleType object stays as it
                // was.
                obj = null;
            }
        }

        #endregion
	

        #endregion
    }
}
