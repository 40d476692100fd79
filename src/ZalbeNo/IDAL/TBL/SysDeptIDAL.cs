/*
 * Declares data access for TBL_SYS_DEPT_Model, with two sets of add, edit and delete methods,
 * paging, and GetEmpCount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	public interface SysDeptIDAL
	{
		TBL_SYS_DEPT_Model GetModelByID(string ID);
		bool Add(TBL_SYS_DEPT_Model model);
		bool Delete(string IDList);
		bool Edit(TBL_SYS_DEPT_Model model);
		int GetRecordCount(string strWhere);
		List<TBL_SYS_DEPT_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// AddDept, EditDept and DelDept sit beside Add, Edit and Delete and take the same
		/// parameter types.
		/// </summary>
		bool AddDept(TBL_SYS_DEPT_Model model);
		bool EditDept(TBL_SYS_DEPT_Model model);
		int GetEmpCount(string strWhere);
		bool DelDept(string DeptList);
	}
}
