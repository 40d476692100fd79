/*
 * Declares the operations for ZalbeNo.Model.T_TRAININGLIVE: add, update, delete by ID or list, an
 * existence check, a fetch, DataRow mapping and a count. It also returns DataTable lists, one of
 * them paged by PageIndex and PageSize.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model;
namespace ZalbeNo.IDAL.TRAIN
{
	/// <summary>
	/// 接口层T_TRAININGLIVE
	/// </summary>
	public interface IT_TRAININGLIVE
	{
		bool Add(ZalbeNo.Model.T_TRAININGLIVE model);
		ZalbeNo.Model.T_TRAININGLIVE DataRowToModel(DataRow row);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		bool Exists(string ID);
		DataTable GetList(string strWhere);
		DataTable GetListByPage(int PageIndex, int PageSize, string strWhere, string orderby);
		ZalbeNo.Model.T_TRAININGLIVE GetModel(string ID);
		int GetRecordCount(string strWhere);
		bool Update(ZalbeNo.Model.T_TRAININGLIVE model);
	}
}
