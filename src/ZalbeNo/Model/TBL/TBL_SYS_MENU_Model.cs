/*
 * Serializable holder with no logic that mixes strings with int and int? properties; the int ones
 * start at 0 and the nullable ones at null.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// 菜单
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_MENU_Model
	{
		public TBL_SYS_MENU_Model()
		{}
		public string ID { get; set; }
		public string APP_ID { get; set; }
		public string MENU_TITLE { get; set; }
		public string MENU_URL { get; set; }
		public string MENU_PARENT { get; set; }
		public string MENU_TYPE { get; set; }
		public string MENU_FLAG { get; set; }
		public string MENU_LEVEL { get; set; }
		/// <summary>
		/// MENU_ORDER is a non-nullable int, so ordering by it is numeric (2 before 10), and an
		/// unset instance sorts as 0.
		/// </summary>
		public int MENU_ORDER { get; set; }
		public string MENU_MAP { get; set; }
		public string MENU_ACTION { get; set; }
		public string MENU_ICON { get; set; }
		public string Address { get; set; }
		public string Type { get; set; }
		/// <summary>
		/// OpenMode is int and defaults to 0, while Width and Height are int? and default to null,
		/// so an unset value can be told apart only for the latter two.
		/// </summary>
		public int OpenMode { get; set; }
		public int? Width { get; set; }
		public int? Height { get; set; }
		public string Params { get; set; }
		public string Manager { get; set; }
		public string Note { get; set; }
		public string Code { get; set; }
		public string UseMember { get; set; }
		public int? FLOWTYPE { get; set; }
		public string AUTHORITYTYPE { get; set; }
		public string ORG_ID { get; set; }
	}
}
