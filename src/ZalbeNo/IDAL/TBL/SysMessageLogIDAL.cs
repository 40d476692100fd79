/*
 * Declares the TBL_MESSAGE_LOG operations: a per-receiver pending count, a filtered count, a paged
 * DataTable list, a fetch and an add. Edits go either by whole model or by id or receiveId, with
 * openTime and state strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	public interface SysMessageLogIDAL
	{
		int GetPendingCount(string ReceiveId);
		int GetListCount(string whereStr);
		DataTable GetList(int PageIndex, int PageSize, string ReceiveId, string state, string orderById);
		TBL_MESSAGE_LOG GetModel(string id);
		bool AddLog(TBL_MESSAGE_LOG logModel);
		bool EditLog(TBL_MESSAGE_LOG logModel);
		bool EditLog(string id,string openTime,string state);
		bool EditReceiveLog(string receiveId, string openTime,string state);
	}
}
