/*
 * Five string properties with no behavior, marked serializable; PERM_VALUE is free text and is not
 * checked against anything.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// 权限项
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_PERM_Model
	{
		public TBL_SYS_PERM_Model()
		{}
		public string ID { get; set; }
		public string APP_ID { get; set; }
		public string PERM_NAME { get; set; }
		public string PERM_VALUE { get; set; }
		public string PERM_DES { get; set; }
	}
}
