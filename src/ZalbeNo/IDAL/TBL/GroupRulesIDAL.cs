/*
 * Declares get, add, edit and delete for TBL_SYS_GROUPRULES_Model, where Delete takes an ID list
 * string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	/// <summary>
	/// 接口层用户组授权
	/// </summary>
	public interface GroupRulesIDAL
	{
		TBL_SYS_GROUPRULES_Model GetModelByID(string ID);
		bool Add(TBL_SYS_GROUPRULES_Model model);
		Boolean Delete(string IDList);
		bool Edit(TBL_SYS_GROUPRULES_Model model);
	}
}
