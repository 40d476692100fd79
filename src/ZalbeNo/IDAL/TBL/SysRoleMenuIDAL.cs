/*
 * Declares operations on TBL_SysRoleMenuModel links, plus Add. Count, delete by roleId and the
 * appid/roleId DataTable query each have a plain form and a Not variant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	/// <summary>
	/// 接口层角色菜单
	/// </summary>
	public interface SysRoleMenuIDAL
	{
		int Count(string where);
		int CountNot(string where);
		bool Delete(string roleId);
		bool DeleteNot(string roleId);
		bool Add(TBL_SysRoleMenuModel model);
		DataTable queryDataTable(string appid, string roleId);
		DataTable queryDataTableNot(string appid, string roleId);
	}
}
