/*
 * Serializable holder of four string properties with no behavior; USERS_ON is a string whose
 * contents are not interpreted here.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// 用户组成员
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_GROUPUSERS_Model
	{
		public TBL_SYS_GROUPUSERS_Model()
		{}
		public string ID { get; set; }
		public string GROUP_ID { get; set; }
		public string USERS_INFO { get; set; }
		public string USERS_ON { get; set; }
	}
}
