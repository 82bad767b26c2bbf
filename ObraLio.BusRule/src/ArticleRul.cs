/*
 * Exposes insert, update and delete for Article records as bool-returning operations over the
 * m2_Article commands. The instance methods Add, Modify and Delete forward to the static
 * InsertEntity, UpdateEntity and DeleteEntity. Delete loads the record by articleID through
 * ArticleFac first, because the static delete needs the whole entity. Any exception raised while
 * the command receives or executes the entity becomes a false result.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    public class ArticleRul
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ArticleRul()
        {
        }
        #endregion


        #region 方法
        /// <summary>
        /// 添加
        /// </summary>
        /// <returns></returns>
        public bool Add(Article obj) { return InsertEntity(obj); }

        /// <summary>
        /// 修改

        /// </summary>
        /// <returns></returns>
        public bool Modify(Article obj) { return UpdateEntity(obj); }

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        public bool Delete(int articleID)
        {
            // A missing or empty record reaches DeleteEntity as null or IsEmpty, and the method
            // returns false instead of throwing.
            Article obj = ArticleFac.GetEntity(articleID);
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
        public static bool InsertEntity(Article obj)
        {
            // Only null is refused on insert; an empty entity is handed to the command anyway.
            if (obj == null) return false;

            m2_ArticleInsert t = new m2_ArticleInsert();
            try
            {
                // ReceiveParameter is called before ExecNoQuery so that the command carries this
                // entity's values when it runs.
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch (Exception ex)
            {
                // The exception is caught and dropped, so true and false are the only outcomes a
                // caller can observe.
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
        public static bool UpdateEntity(Article obj)
        {
            // Both null and IsEmpty return false here, so an update never runs for an entity
            // without data.
            if (obj == null || obj.IsEmpty) return false;

            m2_ArticleUpdate t = new m2_ArticleUpdate();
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
        public static bool DeleteEntity(Article obj)
        {
            if (obj == null || obj.IsEmpty) return false;

            m2_ArticleDelete t = new m2_ArticleDelete();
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
                // This clears only the local parameter; the Article instance the caller passed in
                // is unchanged.
                obj = null;
            }
        }

        #endregion
        #endregion

    }
}
