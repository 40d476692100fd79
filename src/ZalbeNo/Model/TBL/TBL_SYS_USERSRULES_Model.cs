/*
 * Serializable holder of five string properties and an empty constructor; values are stored as
 * given and read null until set.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// 用户授权
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_USERSRULES_Model
	{
		public TBL_SYS_USERSRULES_Model()
		{}
		public string ID { get; set; }
		public string USERS_UID { get; set; }
		public string APP_ID { get; set; }
		public string RULES_TYPE { get; set; }
		public string RULES_ID { get; set; }
	}
}
