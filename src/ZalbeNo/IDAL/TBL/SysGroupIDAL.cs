/*
 * Declares just four operations for TBL_SYS_GROUP_Model: lookup by ID, add, delete and edit, with
 * no counting or paging members.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	/// <summary>
	/// 接口层用户组
	/// </summary>
	public interface SysGroupIDAL
	{
		TBL_SYS_GROUP_Model GetModelByID(string ID);
		bool Add(TBL_SYS_GROUP_Model model);
		bool Delete(string IDList );
		bool Edit(TBL_SYS_GROUP_Model model);
	}
}
