/*
 * Builds flat lists of tree nodes from any table. The caller supplies the id, parent-id and name
 * columns as SQL fragments. GetTreeNodeModel and GetTreeNodeModel2 compose the select and alias
 * those columns to id, pId and name, then run it through MySqlHelper. DataTableToTreeList maps
 * each row through DataRowToTreeNodeModel. GetTree, GetTree2 and GetTree3 append the mapped nodes
 * to a list the caller passes in. GetNodeTree returns the nodes directly and, when a condition is
 * given, runs Count once per node to flag which nodes have children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Data;
using ZalbeNo.Common;
using ZalbeNo.IDAL;
using ZalbeNo.Model;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;


namespace ZalbeNo.OracleDAL
{
    public class ToTreeDAL : ToTreeIDAL
    {
        /// <summary>
        /// Reads the aliased columns id, name and pId, and a DBNull leaves that property at its
        /// default. chkDisabled is read only if the column exists, because the query in
        /// GetTreeNodeModel2 does not produce it.
        /// </summary>
        private TreeNodeModel DataRowToTreeNodeModel(DataRow dr)
        {

            TreeNodeModel tModel = new TreeNodeModel();
            if (!DBNull.Value.Equals(dr["id"])) tModel.id = dr["id"].ToString();
            if (!DBNull.Value.Equals(dr["name"])) tModel.name = dr["name"].ToString();
            if (!DBNull.Value.Equals(dr["pId"])) tModel.pId = dr["pId"].ToString();
            if (dr.Table.Columns.Contains("chkDisabled") && !DBNull.Value.Equals(dr["chkDisabled"])) tModel.chkDisabled = dr["chkDisabled"].ToString();
            return tModel;
        }
        private List<TreeNodeModel> DataTableToTreeList(DataTable dt)
        {
            // Returns an empty list, not null, for a table with no rows. Row order is kept, so the
            // ORDER BY of the source query carries through to the nodes.
            List<TreeNodeModel> modelList = new List<TreeNodeModel>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    modelList.Add(DataRowToTreeNodeModel(dr));
                }
            }



            return modelList;
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int Count(string table, string strwhere)
        {
            // count(1) counts every row that matches the optional condition. strwhere is appended
            // as raw SQL after "where", so it must be a complete SQL predicate.
            string strSql = "select count(1) from " + table;
            if (strwhere != null && strwhere != "")
            {
                strSql += " where " + strwhere;
            }
            // Any exception from the query becomes 0, so callers cannot tell a failed query from
            // an empty result.
            try
            {
                return MySqlHelper.GetCount(strSql);
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// 得到树对象结构
        /// </summary>
        /// <param name="treeid">id</param>
        /// <param name="treepid">父id</param>
        /// <param name="name">节点名称</param>
        /// <param name="table">表名</param>
        /// <param name="strwhere">条件</param>
        /// <param name="treelist">需要添加的链表</param>
        /// <returns>返回 TreeNodeModel链表</returns>
        public List<TreeNodeModel> GetTree(string treeid, string treepid, string name, string table, string strwhere, List<TreeNodeModel> treelist)
        {
            // The list passed in is extended in place and the same instance is returned, so
            // repeated calls gather nodes from several queries into one list.
            List<TreeNodeModel> modellist = GetTreeNodeModelToList(treeid, treepid, name, table, strwhere);
            if (modellist != null)
            {
                if (modellist.Count > 0)
                {
                    treelist.AddRange(modellist);
                }
            }
            return treelist;
        }
        

          /// <summary>
        /// 得到树对象结构
        /// </summary>
        /// <param name="treeid">id</param>
        /// <param name="treepid">父id</param>
        /// <param name="name">节点名称</param>
        /// <param name="table">表名</param>
        /// <param name="strwhere">条件</param>
        /// <param name="treelist">需要添加的链表</param>
        /// <returns>返回 TreeNodeModel链表</returns>
        public List<TreeNodeModel> GetTree2(string treeid, string treepid, string name, string table, string strwhere, List<TreeNodeModel> treelist)
        {
            // Same path as GetTree, but fed by GetTreeNodeModel2. The nodes therefore carry no
            // chkDisabled value, and strwhere is bound as an org id instead of being used as SQL.
            List<TreeNodeModel> modellist = GetTreeNodeModelToList2(treeid, treepid, name, table, strwhere);
            if (modellist != null)
            {
                if (modellist.Count > 0)
                {
                    treelist.AddRange(modellist);
                }
            }
            return treelist;
        }

        public List<TreeNodeModel> GetTree3(string treeid, string treepid, string name, string table, string strwhere, List<TreeNodeModel> treelist)
        {
            // Takes exactly the same path as GetTree, through GetTreeNodeModelToList.
            List<TreeNodeModel> modellist = GetTreeNodeModelToList(treeid, treepid, name, table, strwhere);
            if (modellist != null)
            {
                if (modellist.Count > 0)
                {
                    treelist.AddRange(modellist);
                }
            }
            return treelist;
        }

        /// <summary>
        /// 树模型结构
        /// </summary>
        /// <param name="treeid">id</param>
        /// <param name="treepid">父id</param>
        /// <param name="name">名称</param>
        /// <param name="table">表</param>
        /// <param name="strwhere">条件</param>
        /// <returns>返回TreeNodeModel链表</returns>
        public List<TreeNodeModel> GetNodeTree(string treeid, string treepid, string name, string table, string strwhere)
        {
            var list = GetTreeNodeModelToList(treeid, treepid, name, table, strwhere);
            if (list != null)
            {
                // isParent is set only when a condition was given; otherwise every node keeps its
                // default value.
                if (!string.IsNullOrEmpty(strwhere))
                {
                    list.ForEach(treeModel =>
                        {
                            // Doubles backslashes and single quotes so the id can sit inside a
                            // quoted SQL literal. For example, id a'b becomes a''b and the child
                            // test reads "<treepid> = 'a''b'". A null id becomes the empty string.
                            string safeId = (treeModel.id ?? "").Replace("\\", "\\\\").Replace("'", "''");
                            string nodeStrWhere = treepid + " = '" + safeId + "'";
                            // Runs one count query per node on the same table. Because Count
                            // returns 0 on error, a failed query marks the node as a leaf.
                            if (Count(table, nodeStrWhere) > 0)
                            {
                                treeModel.isParent = true;
                            }
                            else
                            {
                                treeModel.isParent = false;
                            }
                        }
                        );
                }
            }
            return list;

        }




        /// <summary>
        /// 把节点转换成TreeNodeModel 链表
        /// </summary>
        /// <returns>返回链表</returns>
        public List<TreeNodeModel> GetTreeNodeModelToList(string treeid, string treepid, string name, string table, string strwhere)
        {
            DataTable dt = GetTreeNodeModel(treeid, treepid, name, table, strwhere);

            List<TreeNodeModel> tnList = DataTableToTreeList(dt);
            return tnList;
        }

        /// <summary>
        /// 把节点转换成TreeNodeModel 链表
        /// </summary>
        /// <returns>返回链表</returns>
        public List<TreeNodeModel> GetTreeNodeModelToList2(string treeid, string treepid, string name, string table, string strwhere)
        {
            DataTable dt = GetTreeNodeModel2(treeid, treepid, name, table, strwhere);
            List<TreeNodeModel> allUser = DataTableToTreeList(dt);
            return allUser;
        }

        //根据类型读取树节点
        public DataTable GetTreeNodeModel(string treeid, string treepid, string name, string table, string strwhere)
        {
            // Besides the caller's columns, the query reads MENU_FLAG, MENU_TYPE, menu_level and
            // menu_order, so the table must have them. chkDisabled is 'false' only when MENU_FLAG
            // is '0'. Any other value, NULL included, falls through to ELSE and gives 'true'.
            string strSql = "select " + treeid + " as id ," + treepid + " as pId ," + name + " as name ," +
                "CASE MENU_FLAG WHEN '0' THEN 'false' ELSE 'true' END  as chkDisabled " +
                " from  " +
                 " " + table;
            if (strwhere != null && strwhere != "")
            {
                strSql += " where " + strwhere;
            }
            // The ORDER BY is appended after the optional where, so strwhere must not contain its
            // own ORDER BY or LIMIT.
            strSql += " order by MENU_TYPE ,menu_level,menu_order";
            return MySqlHelper.QueryTable(strSql);
        }


        /// <summary>
        /// 读取树节点
        /// </summary>
        /// <param name="treeid">id</param>
        /// <param name="treepid">父id</param>
        /// <param name="name">名称</param>
        /// <param name="table">表</param>
        /// <param name="strwhere">条件</param>
        /// <returns>返回树节点</returns>
        public DataTable GetTreeNodeModel2(string treeid, string treepid, string name, string table, string strwhere)
        {
            // Selects only id, pId and name, with no chkDisabled column and no ordering.
            string strSql = "select " + treeid + " as id ," + treepid + " as pId ," + name + " as name " +
                " from  " +
                 " " + table;
            if (strwhere != null && strwhere != "")
            {
                // Here a non-empty strwhere is not SQL. It is bound as @orgId and passed to
                // get_Org_child_list. A row is kept when its ORG_ID appears in that result, which
                // find_in_set searches as a comma-separated list.
                strSql += " ,(select get_Org_child_list(@orgId) cids ) s where find_in_set(ORG_ID,cids) ";
            }
            // The parameter is always supplied, with "" for null, even when the subquery is not
            // appended and nothing in the SQL refers to it.
            MySqlParameter[] paras = { new MySqlParameter("@orgId", strwhere ?? "") };
            return MySqlHelper.QueryTable(strSql, paras);
        }
    }
}
