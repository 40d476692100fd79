/*
 * Pages through a table with MySqlHelper: a count query gives the total of matching rows, and a
 * second select with limit returns the requested page. The generic overload maps each returned row
 * onto a new T by matching column names to properties. The two queries run on separate
 * connections, so the count and the page are not read as one snapshot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace ZalbeNo.Common
{
    /// <summary>
    /// 分页查询，返回当前页数据并给出总记录数
    /// </summary>
    public static class SqlPagerHelperOra
    {
        public static DataTable Select(int pageSize, int pageIndex, out int recordCount, string tableName, string fields,
            string strWhere = null, string orderField = null, string primaryKey = null)
        {
            string where = string.IsNullOrWhiteSpace(strWhere) ? "" : " where " + strWhere;
            // The count uses the same where clause but no ordering or paging.
            recordCount = MySqlHelper.GetCount("select count(1) from " + tableName + where);
            // orderField takes precedence, primaryKey is the fallback, and with neither no order
            // by is added.
            string order = !string.IsNullOrWhiteSpace(orderField) ? " order by " + orderField
                : !string.IsNullOrWhiteSpace(primaryKey) ? " order by " + primaryKey : "";
            // pageSize 10 with pageIndex 2 gives "limit 10, 10"; a pageIndex below 1 is read as 1.
            return MySqlHelper.QueryTable("select " + fields + " from " + tableName + where + order
                + " limit " + (Math.Max(pageIndex, 1) - 1) * pageSize + ", " + pageSize);
        }

        /// <summary>
        /// 分页查询，按列名把每行填入T的同名属性
        /// </summary>
        public static List<T> Select<T>(int pageSize, int pageIndex, out int recordCount, string tableName, string fields,
            string strWhere = null, string orderField = null, string primaryKey = null) where T : new()
        {
            DataTable dt = Select(pageSize, pageIndex, out recordCount, tableName, fields, strWhere, orderField, primaryKey);
            var list = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                T item = new T();
                foreach (DataColumn col in dt.Columns)
                {
                    // The lookup ignores case, so a column named org_id fills a property ORG_ID.
                    PropertyInfo prop = typeof(T).GetProperty(col.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    // Columns without a matching writable property, and NULL values, leave the
                    // property at its default.
                    if (prop == null || !prop.CanWrite || row[col] == DBNull.Value) continue;
                    // Nullable properties take their underlying type, so an int? receives a
                    // converted int.
                    Type type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                    // Convert.ChangeType throws when a value cannot convert, for example the
                    // string "abc" into an int property.
                    prop.SetValue(item, Convert.ChangeType(row[col], type));
                }
                list.Add(item);
            }
            return list;
        }
    }
}
