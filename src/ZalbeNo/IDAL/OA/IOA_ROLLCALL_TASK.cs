/*
 * Declares data access for OA_ROLLCALL_TASK records: add, update, delete, counting, three
 * index-range page queries and a multi-table fetch for one task.
 */
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// 接口层OA_ROLLCALL_TASK
	/// </summary>
	public interface IOA_ROLLCALL_TASK
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_ROLLCALL_TASK model);
		bool Update(ZalbeNo.Model.OA.OA_ROLLCALL_TASK model);
		/// <summary>
		/// Delete takes no ID, so DeleteList is the ID-based delete in this interface.
		/// </summary>
		bool Delete();
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.OA_ROLLCALL_TASK GetModel(string ID);
		ZalbeNo.Model.OA.OA_ROLLCALL_TASK DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		int GetRecordCount(string strWhere,string pOrgID);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex,string pOrgID);
		/// <summary>
		/// GetListByPage2 shares its parameter list with the pOrgID form of GetListByPage and is
		/// told apart only by name.
		/// </summary>
		DataSet GetListByPage2(string strWhere, string orderby, int startIndex, int endIndex, string pOrgID);
		List<DataTable> getRollcall(string taskId);
	}
}
