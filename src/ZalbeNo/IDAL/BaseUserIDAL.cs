/*
 * Declares data access for BaseUserModel. Add, edit and delete report success as bool, and single
 * users are fetched by ID or by USERS_UID. Paged reads return a JSON string, a typed list or a
 * DataTable, each with and without an order argument, and the password and login calls take or
 * return the model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层基础用户
	/// </summary>
	public interface BaseUserIDAL
	{
		bool Add(BaseUserModel user);
		bool Edit(BaseUserModel user);
		bool Delete(string IDList);
		BaseUserModel GetModelByUserID(string USERS_UID);
		BaseUserModel GetModelByID(string ID);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere,string order);
		List<BaseUserModel> QueryList(int PageIndex, int PageSize, string strwhere);
		List<BaseUserModel> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// Takes the same paging arguments as QueryPage but returns nothing.
		/// </summary>
		void QueryProc(int PageIndex, int PageSize, string strwhere, string order);
		bool InitUserPwd(BaseUserModel user);
		bool ChangePwd(BaseUserModel user);
		BaseUserModel UserLogin(string loginID, string loginPwd);
		BaseUserModel CheckLoginByUserID(string USERS_UID);
	}
}
