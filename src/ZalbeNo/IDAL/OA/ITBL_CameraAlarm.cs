/*
 * Declares read and delete access for TBL_CameraAlarm records, and no Add or Update is declared in
 * this interface.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// ITBL_CameraAlarm
	/// </summary>
	public interface ITBL_CameraAlarm
	{
		bool Exists(string ID);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.TBL_CameraAlarm GetModel(string ID);
		ZalbeNo.Model.OA.TBL_CameraAlarm DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// The count, list and page methods come with and without pOrgID.
		/// </summary>
		int GetRecordCount(string strWhere, string pOrgID);
		List<ZalbeNo.Model.OA.TBL_CameraAlarm> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		List<ZalbeNo.Model.OA.TBL_CameraAlarm> QueryList(int PageIndex, int PageSize, string strwhere, string order, string pOrgID);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order, string pOrgID);
		/// <summary>
		/// This QueryList form takes only a filter and returns a DataTable, and toleranceSta2 takes
		/// an organization and a date string.
		/// </summary>
		DataTable QueryList(string strwhere);
		List<ZalbeNo.Model.OA.TBL_CameraAlarm> toleranceSta2(string orgId, string findDate);
	}
}
