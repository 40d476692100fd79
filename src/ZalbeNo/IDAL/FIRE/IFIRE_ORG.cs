/*
 * Declares the data-access contract for FIRE_ORG records, so callers depend on these signatures
 * rather than on a concrete class. Single-record methods take the ORG_ID string and report success
 * as a bool. Mapping methods turn a DataRow into the FIRE_ORG model. Filter, count and paging
 * methods take caller-built strings. Many lookups take one org id string and return either a
 * DataTable or a typed list, under names for trees, children, superiors and subordinates.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_ORG
	/// </summary>
	public interface IFIRE_ORG
	{
		bool Exists(string ORG_ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_ORG model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_ORG model);
		bool Delete(string ORG_ID);
		/// <summary>
		/// All ids travel in one string, so the caller must format the list as the implementation
		/// expects; the contract sets no separator.
		/// </summary>
		bool DeleteList(string ORG_IDlist);
		ZalbeNo.Model.FIRE.FIRE_ORG GetModel(string ORG_ID);
		/// <summary>
		/// Three row mappers are declared and each takes only a DataRow, so pair each one with the
		/// query whose columns it reads.
		/// </summary>
		ZalbeNo.Model.FIRE.FIRE_ORG DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		DataTable getOrgTree(string orgId);
		DataTable getOrgList2(string orgId);
		List<ZalbeNo.Model.FIRE.FIRE_ORG> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		DataTable GetAreaList(string strwhere);
		DataTable GetAreaList2(string orgId);
		ZalbeNo.Model.FIRE.FIRE_ORG GetModel2(string ORG_ID);
		bool AddOrg(ZalbeNo.Model.FIRE.FIRE_ORG model);
		bool EditOrg(ZalbeNo.Model.FIRE.FIRE_ORG model);
		int GetOrgCount(string strWhere);
		int GetStaCount(string strWhere);
		bool DelOrg(string OrgList);
		ZalbeNo.Model.FIRE.FIRE_ORG DataRowToModel2(DataRow row);
		ZalbeNo.Model.FIRE.FIRE_ORG DataRowToModel3(DataRow row);
		DataSet GetFireOrg(string strWhere);
		List<ZalbeNo.Model.FIRE.FIRE_ORG> GetChilds(string orgId);
		List<ZalbeNo.Model.FIRE.FIRE_ORG> GetListTreeByOrgId(string orgId);
		DataTable GetDeptTreeByOrgId(string orgId);
		List<ZalbeNo.Model.FIRE.FIRE_ORG> GetOrgListTreeByOrgId(string orgId);
		List<ZalbeNo.Model.FIRE.FIRE_ORG> GetDeptListTreeByOrgId(string orgId);
		List<ZalbeNo.Model.FIRE.FIRE_ORG> GetDeptListTreeByOrgId2(string orgId);
		/// <summary>
		/// Every argument is a string, and the order differs from getOrgByOrgNamePID, where the
		/// parent id comes first, so a swapped argument still compiles.
		/// </summary>
		ZalbeNo.Model.FIRE.FIRE_ORG getOrgByOrgName(string orgName,string type,string org_id);
		ZalbeNo.Model.FIRE.FIRE_ORG getOrgByOrgNamePID(String pId, string orgName, string type);
		DataTable HardGetDeptListTreeByOrgId(string orgId);
		DataTable GetSuperiorOrgListTreeByOrgId(string orgId);
		DataTable GetSuperiorOrgListTreeByOrgId2(string orgId);
		DataTable GetSubordinateOrgListTreeByOrgId(string orgId);
	}
}
