/*
 * Declares data access for TBL_SYS_CARAPPLY records. Counts and paged tables come in overloads
 * that add an order string and a pOrgID string. State edits are offered both as direct bool
 * methods and as CommonSql builders. The remaining methods return DataTables for plate and time
 * lookups, statistics and approved-car lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层TBL_SYS_CARAPPLY
	/// </summary>
	public interface ITBL_SYS_CARAPPLY
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.TBL_SYS_CARAPPLY model);
		bool Update(ZalbeNo.Model.TBL_SYS_CARAPPLY model);
		bool Delete(string ID);
		bool DeleteList(string IDlist );
		ZalbeNo.Model.TBL_SYS_CARAPPLY GetModel(string ID);
		ZalbeNo.Model.TBL_SYS_CARAPPLY DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		DataSet GetCarApplyAndTaskListByLicense(string strWhere);
		int GetRecordCount(string strWhere);
		int GetRecordCount(string strWhere, string pOrgID);
		/// <summary>
		/// Pages by start and end index, unlike QueryTable, which takes a page number and size.
		/// </summary>
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		List<ZalbeNo.Model.TBL_SYS_CARAPPLY> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// Three overloads grow by adding an order string and then a pOrgID string.
		/// </summary>
		DataTable QueryTable(int PageIndex, int PageSize, string strwhere);
		DataTable QueryTable(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryTable(int PageIndex, int PageSize, string strwhere, string order, string pOrgID);
		CommonSql getEditStateSql(ZalbeNo.Model.TBL_SYS_CARAPPLY model);
		/// <summary>
		/// Takes a TBL_SYS_CAR model, not a car-apply model, and returns a CommonSql object.
		/// </summary>
		CommonSql updateCarIsappaySql(ZalbeNo.Model.TBL_SYS_CAR model);
		CommonSql updateCarapplySql(ZalbeNo.Model.TBL_SYS_CARAPPLY model);
		CommonSql getEditReturnSql(ZalbeNo.Model.TBL_SYS_CARAPPLY model);
		/// <summary>
		/// Returns several DataTables for one id in a list; the table order is set by the
		/// implementation.
		/// </summary>
		List<DataTable> getCarApply(string id);
		bool EditState(ZalbeNo.Model.TBL_SYS_CARAPPLY model);
		/// <summary>
		/// Direct counterpart of getEditReturnSql; it returns a bool instead of a CommonSql.
		/// </summary>
		bool EditReturnState(ZalbeNo.Model.TBL_SYS_CARAPPLY model);
		DataTable homeApplySta(string strWhere);
		DataTable getCarApplyModelByCarPlate(string CarPlate,string Time);
		bool DeleteCarApplyById(string id);
		DataTable getCarApplySta2(string orgId, string findDate);
		/// <summary>
		/// Takes no arguments, unlike most methods here.
		/// </summary>
		DataTable GetAllCarsApproved();
		DataTable GetAllCarsApprovedAndReturned();
		DataTable GetUseListHomePage(string strwhere);
	}
}
