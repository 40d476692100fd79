/*
 * Declares access to FIRE_DEPT: create, read, update and delete keyed by ID, with paging. It also
 * covers employee counts, a flag update across several departments, and tree and list queries by
 * department or organisation ID.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_DEPT
	/// </summary>
	public interface IFIRE_DEPT
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_DEPT model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_DEPT model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_DEPT GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_DEPT DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.FIRE.FIRE_DEPT> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		int GetEmpCount(string strWhere);
		/// <summary>
		/// Takes the department list and the flag value both as strings.
		/// </summary>
		bool UpdateIsDel(string DeptList, string isDel);
		bool getDelId(string DeptList);
		/// <summary>
		/// Two tree queries for one department ID; the Uid variant is kept separate from
		/// getDeptEmpTree.
		/// </summary>
		DataTable getDeptEmpUidTree(string deptId);
		DataTable getDeptEmpTree(string deptId);
		DataTable orgIdGetDeptList(string orgId);
	}
}
