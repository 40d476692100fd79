/*
 * Declares data access for TBL_VISITOR_REG records. It has add, update and delete, plus count,
 * list and page methods with and without queryOrgId. State is edited either directly or through a
 * CommonSql builder, and records can be looked up by organization and time, by ID number or by
 * image ID.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// ITBL_VISITOR_REG
	/// </summary>
	public interface ITBL_VISITOR_REG
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.TBL_VISITOR_REG model);
		bool Update(ZalbeNo.Model.OA.TBL_VISITOR_REG model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.TBL_VISITOR_REG GetModel(string ID);
		ZalbeNo.Model.OA.TBL_VISITOR_REG DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere,string queryOrgId);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.OA.TBL_VISITOR_REG> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		List<ZalbeNo.Model.OA.TBL_VISITOR_REG> QueryList(int PageIndex, int PageSize, string strwhere, string order,string queryOrgId);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order, string queryOrgId);
		DataTable getVisReg(string visRegId);
		/// <summary>
		/// editVisReg passes state and approval time as strings, while queryVisReg takes a
		/// DateTime.
		/// </summary>
		bool editVisReg(string visRegId, string state, string APPROVALTIME);
		ZalbeNo.Model.OA.CommonSql getEditStateSql(ZalbeNo.Model.OA.TBL_VISITOR_REG model);
		DataTable queryVisReg(string orgId, DateTime t1);
		/// <summary>
		/// getidnumberModel looks up one model by organization and idnumber.
		/// </summary>
		ZalbeNo.Model.OA.TBL_VISITOR_REG getidnumberModel(string orgId, string idnumber);
		/// <summary>
		/// DataRowToModel2 and GetList2 are second forms of DataRowToModel and GetList with the
		/// same signatures.
		/// </summary>
		ZalbeNo.Model.OA.TBL_VISITOR_REG DataRowToModel2(DataRow row);
		ZalbeNo.Model.OA.TBL_VISITOR_REG GetModelByImageID(string IMAGEID);
		DataSet GetList2(string strWhere);
	}
}
