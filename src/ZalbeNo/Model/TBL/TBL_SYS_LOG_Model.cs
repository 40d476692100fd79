/*
 * Serializable holder of string properties plus LOG_TIME, its only typed value.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// TBL_SYS_LOG_Model
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_LOG_Model
	{
		public TBL_SYS_LOG_Model()
		{}
		public string ID { get; set; }
		public string APP_ID { get; set; }
		public string LOG_TYPE { get; set; }
		public string USERS_INFO { get; set; }
		public string LOG_IP { get; set; }
		public string LOG_HOST { get; set; }
		/// <summary>
		/// LOG_TIME is DateTime?, so an unset instance holds null rather than DateTime.MinValue.
		/// </summary>
		public DateTime? LOG_TIME { get; set; }
		public string OPT_MOD { get; set; }
		public string OPT_MODCN { get; set; }
	}
}
