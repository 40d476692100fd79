/*
 * Serializable holder of four string properties, each null until set; the class enforces no
 * uniqueness of their combinations.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// 角色权限
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_ROLEPERM_Model
	{
		public TBL_SYS_ROLEPERM_Model()
		{}
		public string ID { get; set; }
		public string APP_ID { get; set; }
		public string ROLE_ID { get; set; }
		public string PERM_ID { get; set; }
	}
}
