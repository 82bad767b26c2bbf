/*
 * Fills a record class's public properties from the first row of a DataTable by reflection, and
 * records whether a row was loaded. Each column sets the writable property of the same name,
 * ignoring case, after converting the cell to that property's type.
 */
using System.Data.SqlClient; 
using System.Data.OleDb; 
using System;
using System.Data;
using System.Reflection;

namespace ObraLio.DataEntity 
{
    /// <summary>
    /// BaseEntity 的摘要说明。
    /// </summary>
    public class BaseEntity
    {
        private DataTable m_MetaDataTable;
        private bool m_IsEmpty = true;

        /// <summary>
        /// Common base for the record classes here.
        /// </summary>
        public BaseEntity()
        {
        }

        /// <summary>
        /// 类初始化
        /// </summary>
        internal void InitMetaData()
        {
        }

        /// <summary>
        /// 没有装载数据时为 true
        /// </summary>
        public bool IsEmpty
        {
            get { return m_IsEmpty; }
            set { m_IsEmpty = value; }
        }

        /// <summary>
        /// 用表的第一行装载实体：列名与属性名相同（不分大小写）的属性取该列的值
        /// </summary>
        public DataTable MetaDataTable
        {
            get { return m_MetaDataTable; }
            set
            {
                m_MetaDataTable = value;
                // A null or empty table is still stored, but it changes no property and leaves
                // IsEmpty as it was.
                if (value == null || value.Rows.Count == 0) return;
                DataRow dr = value.Rows[0];
                foreach (DataColumn dc in value.Columns)
                {
                    PropertyInfo p = GetType().GetProperty(dc.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    // Null cells are skipped, so the property keeps its prior value. A failed
                    // conversion throws out of the loop, and IsEmpty stays unchanged.
                    if (p == null || !p.CanWrite || dr[dc] == DBNull.Value) continue;
                    p.SetValue(this, Convert.ChangeType(dr[dc], p.PropertyType), null);
                }
                m_IsEmpty = false;
            }
        }
    }
}
