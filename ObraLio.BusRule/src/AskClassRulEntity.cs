/*
 * Walks the AskClass category tree, one AskClassHasChild query per level, to count descendants,
 * list the IDs of a category and everything below it, and count content rows filed under that
 * list. It also tests ancestry and builds the path from a root down to a node. The recursive
 * helpers accumulate into static fields rather than return values, so the public entry points
 * reset those fields and hold a lock for the whole walk; CountContents and getChildClass depend on
 * being called through getClassCounts and GetClassCounts. The class derives from AskClass, but
 * every method is static.
 */
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;
using System.Data;
using System.Collections;

namespace ObraLio.BusRule
{
    /// <summary>
    /// 业务逻辑业务类 AskClass。
    /// </summary>
    public class AskClassRulEntity : AskClass
    {
        /// <summary>
        /// Running descendant total for CountContents; it is reset and read only under
        /// ClasssCountLock.
        /// </summary>
        private static int ClasssCount;
        private static readonly object ClasssCountLock = new object();
        private static decimal AakCount;
        private static readonly object ChildClassLock = new object();
        /// <summary>
        /// Collects RowIDs during getChildClass; GetClassCounts replaces it with a new list under
        /// ChildClassLock for each call.
        /// </summary>
        private static ArrayList ChildClass; 
        #region 构造函数
        /// <summary>
        /// 构造函数

        /// </summary>
        public AskClassRulEntity()
            : base()
        {
        }
        #endregion


        #region 静态方法

        /// <summary>
        /// 统计当前分类下面的子栏目数量
        /// </summary>
        /// <param name="RowID"></param>
        /// <returns></returns>
        private static int CountContents(int RowID)
        {
            DataTable dt = AskClassRul.AskClassHasChild(RowID);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Each level adds its direct-child count before descending: for a category with
                // children 7 and 8, where 7 has one child, the total becomes 2 and then 3.
                ClasssCount = ClasssCount + dt.Rows.Count;
                foreach (DataRow dr in dt.Rows)
                {
                    // The recursive call's return value is ignored, because the shared field
                    // already holds the running total.
                    CountContents(int.Parse(dr["RowID"].ToString()));
                }
            }
            return ClasssCount;
        }
        /// <summary>
        /// 将指定栏目的下级栏目添加到动态数组中
        /// </summary>
        /// <param name="RowID"></param>
        /// <returns></returns>
        private static ArrayList getChildClass(int RowID)
        {
            DataTable dt = AskClassRul.AskClassHasChild(RowID);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // IDs are added depth first, each parent before its own children: after the
                    // seed 5 added by GetClassCounts, a child 7 with child 9 and a second child 8
                    // make the list 5, 7, 9, 8.
                    ChildClass.Add(dr["RowID"]);
                    getChildClass(int.Parse(dr["RowID"].ToString()));
                }
            }
            return ChildClass;
        }
        /// <summary>
        /// 统计栏目下的问题条数
        /// </summary>
        /// <param name="RowID"></param>
        /// <returns></returns>
        private static decimal CountAskContents(int RowID)
        {
            ObraLioContentSearchkey ass = new ObraLioContentSearchkey();
            // The category filter is the comma-separated ID list of this category and all its
            // descendants, as built by GetClassCounts.
            ass.AskClass = GetClassCounts(RowID);
            long newCount = 0;
            // Only the out count is used; the returned list is discarded, and the long count
            // widens to decimal on return.
            ObraLioContentFac.GetObraLioContentList(ass, out newCount);
            return newCount;
        }

        private static bool IsChildren(AskClass child, AskClass parent)
        {
            // The node counts when it is the parent itself or its direct child; a node with
            // ParID 0 is no other node's child.
            if (child.RowID == parent.RowID)
                return true;
            else if (child.ParID == 0)
                return false;
            else if (child.ParID == parent.RowID)
                return true;
            else
                return false;
        }
        #endregion

        public static int getClassCounts(int RowID)
        {
            lock (ClasssCountLock)
            {
                // The reset has to happen inside the lock, or a concurrent walk would add into
                // this call's total.
                ClasssCount = 0;
                CountContents(RowID);
                return ClasssCount;
            }
        }
        public static string GetClassCounts(int RowID)
        {
            string count = "";
            lock (ChildClassLock)
            {
                ChildClass = new ArrayList();
                ChildClass.Add(RowID);
                getChildClass(RowID);
                // Each entry is unboxed as int, so this relies on the RowID values taken from the
                // table being ints.
                foreach (int cc in ChildClass)
                    count += cc.ToString()+",";
                // The trailing 0 closes the list, so it never ends in a comma: RowID 5 with
                // descendants 7 and 9 gives "5,7,9,0".
                count += "0";
            }
            return count;
        }
        /// <summary>
        /// 统计栏目下的问题条数
        /// </summary>
        /// <param name="RowID"></param>
        /// <returns></returns>
        public static decimal getAskCounts(int RowID)
        {
            return CountAskContents(RowID);
        }
      
        public static bool IsParChild(AskClass child, AskClass parent)
        {
            if (IsChildren(child, parent))
                return true;
            else
            {
                // When the direct test fails, the search descends into each child of parent in
                // turn and returns true at the first subtree containing child; a parent with no
                // children ends in false.
                DataTable dt = AskClassRul.AskClassHasChild(parent.RowID);                //取得parent的孩子
                if (dt.Rows.Count > 0)
                {
                    AskClass tmp;
                    foreach (DataRow dr in dt.Rows)
                    {
                        tmp = new AskClass();
                        // Only RowID and ParID are filled in because IsChildren compares nothing
                        // else.
                        tmp.RowID = int.Parse(dr["RowID"].ToString());
                        tmp.ParID = int.Parse(dr["ParID"].ToString());
                        if (IsParChild(child, tmp))
                            return true;
                    }
                }
                return false;
            }
        }

        private static ArrayList ParPath(AskClass node, ref ArrayList ary)
        {
            if (node == null)
                return ary;
            // Inserting at index 0 puts each ancestor ahead of its descendants, so the list reads
            // from the root down: 9 under 7 under 5 gives 5, 7, 9.
            ary.Insert(0, node);
            // ParID 0 marks a root and ends the climb; a lookup that returns null ends it at the
            // next call.
            if (node.ParID == 0)
                return ary;
            AskClass parNode = AskClassFac.GetAskClass(node.ParID);
            ParPath(parNode, ref ary);
            return ary;
        }
        public static ArrayList ParPath(AskClass node)
        {
            // The climb starts from an empty list, so a null node yields an empty list.
            ArrayList ary = new ArrayList();
            ParPath(node, ref ary);
            return ary;
        }
    }
}
