/*
 * Declares a single write operation, Add, for Tbl_Sys_Operation_Log_Model, returning a bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	public interface SysOperationLogIDAL
	{
		bool Add(Tbl_Sys_Operation_Log_Model model);
	}
}
