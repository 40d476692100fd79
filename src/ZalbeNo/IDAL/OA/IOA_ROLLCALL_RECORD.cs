/*
 * Declares data access for OA_ROLLCALL_RECORD rows: add, update, delete, deletes by task IDs,
 * per-user index-range listing, a report update and a personal roll-call query.
 */
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// 接口层OA_ROLLCALL_RECORD
	/// </summary>
	public interface IOA_ROLLCALL_RECORD
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_ROLLCALL_RECORD model);
		bool Update(ZalbeNo.Model.OA.OA_ROLLCALL_RECORD model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		bool DeleteListByTaskIDS(string IDlist);
		ZalbeNo.Model.OA.OA_ROLLCALL_RECORD GetModel(string ID);
		ZalbeNo.Model.OA.OA_ROLLCALL_RECORD DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		DataTable GetRollcallRecordListByUID(string UID, int startIndex, int endIndex);
		bool RollcallReport(ZalbeNo.Model.OA.OA_ROLLCALL_RECORD model);
		/// <summary>
		/// getPersonalRollcall takes organization, user and a start and end index, while
		/// GetRollcallRecordListByUID takes the same arguments without the organization.
		/// </summary>
		DataTable getPersonalRollcall(string orgid, string UID, int startIndex, int endIndex);
	}
}
