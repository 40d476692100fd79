/*
 * Declares tree operations over TreeNodeModel that each take treeid, treepid, name, table and
 * strwhere strings. They return either lists or DataTables, and a separate count takes a table
 * name and a strwhere string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层树结构
	/// </summary>
	public interface ToTreeIDAL
	{
		int Count(string table, string strwhere);
		/// <summary>
		/// GetTree, GetTree2 and GetTree3 also take a List&lt;TreeNodeModel&gt; treelist argument
		/// besides returning a list.
		/// </summary>
		List<TreeNodeModel> GetTree(string treeid, string treepid, string name, string table, string strwhere, List<TreeNodeModel> treelist);
		List<TreeNodeModel> GetTree2(string treeid, string treepid, string name, string table, string strwhere, List<TreeNodeModel> treelist);
		List<TreeNodeModel> GetTree3(string treeid, string treepid, string name, string table, string strwhere, List<TreeNodeModel> treelist);
		List<TreeNodeModel> GetNodeTree(string treeid, string treepid, string name, string table, string strwhere);
		List<TreeNodeModel> GetTreeNodeModelToList(string treeid, string treepid, string name, string table, string strwhere);
		List<TreeNodeModel> GetTreeNodeModelToList2(string treeid, string treepid, string name, string table, string strwhere);
		DataTable GetTreeNodeModel(string treeid, string treepid, string name, string table, string strwhere);
		DataTable GetTreeNodeModel2(string treeid, string treepid, string name, string table, string strwhere);
	}
}
