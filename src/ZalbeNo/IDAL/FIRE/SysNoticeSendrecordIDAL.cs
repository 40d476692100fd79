/*
 * Declares data access for TBL_SYS_NOTICESENDRECORD records. Paged reads come in parallel
 * overloads with and without an order string, returning a JSON string, a typed list or a
 * DataTable. Join variants return the same shapes for queries over joined data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.FIRE
{
	public interface SysNoticeSendrecordIDAL
	{
		int Count(string strwhere);
		TBL_SYS_NOTICESENDRECORD GetModelByID(string Id);
		/// <summary>
		/// Overload that finds a record by notice id and receiver together instead of by its own
		/// id.
		/// </summary>
		TBL_SYS_NOTICESENDRECORD GetModelByID(string NoticeId,string Receiver);
		List<TBL_SYS_NOTICESENDRECORD> GetList(string where);
		bool Add(TBL_SYS_NOTICESENDRECORD model);
		bool Edit(TBL_SYS_NOTICESENDRECORD model);
		bool Delete(string IDList );
		/// <summary>
		/// Returns the page as a string instead of as model objects.
		/// </summary>
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order);
		List<TBL_SYS_NOTICESENDRECORD> QueryList(int PageIndex, int PageSize, string strwhere);
		List<TBL_SYS_NOTICESENDRECORD> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		List<TBL_SYS_NOTICESENDRECORD> QueryJoinPageList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryJoinPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// Returns void, so any effect of this call comes from the implementation and not from a
		/// return value.
		/// </summary>
		void QueryProc(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// Takes a list of models and returns a list of CommonSql, one result per input model.
		/// </summary>
		List<ZalbeNo.Model.OA.CommonSql> AddSql(List<TBL_SYS_NOTICESENDRECORD> listModel);
	}
}
