/*
 * Declares data access for TBL_EPUIP_ORG records: add, update, delete, paging, lookups by EpuId,
 * and queries by organization and type.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// ITBL_EPUIP_ORG
	/// </summary>
	public interface ITBL_EPUIP_ORG
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.TBL_EPUIP_ORG model);
		bool Update(ZalbeNo.Model.OA.TBL_EPUIP_ORG model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.TBL_EPUIP_ORG GetModel(string ID);
		ZalbeNo.Model.OA.TBL_EPUIP_ORG DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// EpuIdGetModel looks up by EpuId alone or by organization plus EpuId.
		/// </summary>
		ZalbeNo.Model.OA.TBL_EPUIP_ORG EpuIdGetModel(string EpuId);
		ZalbeNo.Model.OA.TBL_EPUIP_ORG EpuIdGetModel(string orgId,string EpuId);
		List<ZalbeNo.Model.OA.TBL_EPUIP_ORG> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// getEpuIpByOrgId filters by organization and type, and the second overload adds inorout.
		/// </summary>
		DataTable getEpuIpByOrgId(string orgId, string type);
		DataTable getEpuIpByOrgId(string orgId, string type, string inorout);
		/// <summary>
		/// QueryFaceRecognitionEquipmentByOrgId takes a single condition string.
		/// </summary>
		DataTable QueryFaceRecognitionEquipmentByOrgId(string condition);
	}
}
