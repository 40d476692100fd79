/*
 * Four string properties and an empty constructor; nothing is validated or defaulted.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// 用户组
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_GROUP_Model
	{
		public TBL_SYS_GROUP_Model()
		{}
		public string ID { get; set; }
		public string ORG_ID { get; set; }
		public string GROUP_NAME { get; set; }
		public string GROUP_DES { get; set; }
	}
}
