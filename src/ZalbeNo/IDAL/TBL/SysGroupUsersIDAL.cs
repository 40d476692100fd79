/*
 * Declares four operations for TBL_SYS_GROUPUSERS_Model: lookup by ID, add, delete and edit. The
 * lookup returns the model and the other three return a bool; there are no query or count members.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	/// <summary>
	/// 接口层用户组成员
	/// </summary>
	public interface SysGroupUsersIDAL
	{
		TBL_SYS_GROUPUSERS_Model GetModelByID(string ID);
		bool Add(TBL_SYS_GROUPUSERS_Model model);
		bool Delete(string IDList );
		bool Edit(TBL_SYS_GROUPUSERS_Model model);
	}
}
