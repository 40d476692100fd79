/*
 * Serializable triple of string properties, APP_ID, ROLE_ID and MENU_ID, with no behavior.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// 角色菜单
	/// </summary>
	[Serializable]
	public partial class TBL_SysRoleMenuModel
	{
		public TBL_SysRoleMenuModel()
		{}
		public string APP_ID { get; set; }
		public string ROLE_ID { get; set; }
		public string MENU_ID { get; set; }
	}
}
