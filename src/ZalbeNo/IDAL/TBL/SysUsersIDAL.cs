/*
 * Declares the operations for TBL_SYS_USERS_Model and LoginUserModel: lookups by ID or UID, login
 * by ID and password or by UID alone, and a password change. It also covers add, edit, delete, a
 * count, paged queries, org-based listings and moving a uid to another orgId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	/// <summary>
	/// 接口层用户
	/// </summary>
	public interface SysUsersIDAL
	{
		ZalbeNo.Model.TBL.TBL_SYS_USERS_Model GetModelByID(string ID);
		ZalbeNo.Model.TBL.TBL_SYS_USERS_Model GetModelByUID(string UID);
		/// <summary>
		/// GetLoginUserModelByUID and NewTrainEmpGetLoginUserModelByUID share one signature and
		/// return a LoginUserModel rather than the table model.
		/// </summary>
		ZalbeNo.Model.LoginUserModel GetLoginUserModelByUID(string UID);
		ZalbeNo.Model.LoginUserModel NewTrainEmpGetLoginUserModelByUID(string UID);
		bool Add(ZalbeNo.Model.TBL.TBL_SYS_USERS_Model model);
		bool Delete(string IDList);
		bool Edit(ZalbeNo.Model.TBL.TBL_SYS_USERS_Model model);
		int Count(string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order);
		List<ZalbeNo.Model.TBL.TBL_SYS_USERS_Model> QueryList(int PageIndex, int PageSize, string strwhere);
		List<ZalbeNo.Model.TBL.TBL_SYS_USERS_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		System.Data.DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		System.Data.DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		void QueryProc(int PageIndex, int PageSize, string strwhere, string order);
		bool ChangePwd(Model.TBL.TBL_SYS_USERS_Model user);
		/// <summary>
		/// UserLogin takes loginID and loginPwd, while UserLoginByUID takes only a loginID; both
		/// return a LoginUserModel.
		/// </summary>
		ZalbeNo.Model.LoginUserModel UserLogin(string loginID, string loginPwd);
		ZalbeNo.Model.LoginUserModel UserLoginByUID(string loginID);
		ZalbeNo.Model.TBL.TBL_SYS_USERS_Model CheckLoginByUserID(string USERS_UID);
		/// <summary>
		/// getAddUsersSql returns a CommonSql from the OA model namespace, where Add returns a
		/// bool.
		/// </summary>
		Model.OA.CommonSql getAddUsersSql(Model.TBL.TBL_SYS_USERS_Model model);
		DataTable GetListTreeByOrgId(string orgId);
		List<ZalbeNo.Model.TBL.TBL_SYS_USERS_Model> GetChilds(string orgId);
		List<ZalbeNo.Model.TBL.TBL_SYS_USERS_Model> GetListByOrgId(string orgId);
		bool UpdateOrgId(string uid, string orgId);
	}
}
