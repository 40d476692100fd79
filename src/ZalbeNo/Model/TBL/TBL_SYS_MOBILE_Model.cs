/*
 * Four string properties, each null until assigned, with no behavior, marked serializable.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// TBL_SYS_MOBILE_Model
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_MOBILE_Model
	{
		public TBL_SYS_MOBILE_Model()
		{}
		public string ID { get; set; }
		public string USERS_UID { get; set; }
		public string MOBILE_REGID { get; set; }
		public string MOBILE_EXT { get; set; }
	}
}
