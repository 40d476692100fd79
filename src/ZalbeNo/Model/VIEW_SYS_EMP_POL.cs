/*
 * Serializable flat record named VIEW_SYS_EMP_POL, holding text and optional timestamps in
 * settable properties with no logic.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// VIEW_SYS_EMP_POL
	/// </summary>
	[Serializable]
	public partial class VIEW_SYS_EMP_POL
	{
		public VIEW_SYS_EMP_POL()
		{}
		public string ID { get; set; }
		public string PUID { get; set; }
		public string PUNAME { get; set; }
		public string PNOWNAME { get; set; }
		public string PNOWLLEVEL { get; set; }
		public string PTYPE { get; set; }
		/// <summary>
		/// PNOWTIME, PNEXTTIME, PREMINDTIME and A_TIME are DateTime?, so null means no value and
		/// there is no DateTime.MinValue default to test for.
		/// </summary>
		public DateTime? PNOWTIME { get; set; }
		public string PNEXTNAME { get; set; }
		public string PNEXTLLEVEL { get; set; }
		public DateTime? PNEXTTIME { get; set; }
		public DateTime? PREMINDTIME { get; set; }
		public string ORG_ID { get; set; }
		public string A_PER { get; set; }
		public DateTime? A_TIME { get; set; }
		public string EMP_NAME { get; set; }
		public string EMP_MOBILE { get; set; }
		public string EMP_NUM { get; set; }
		public string ORGID { get; set; }
		public string DEPT_ID { get; set; }
		public string IDNUMBER { get; set; }
		public string PROF { get; set; }
		/// <summary>
		/// ENLISTED_TIME is a string, unlike the DateTime? properties above, so it is kept as text
		/// and any parsing falls to callers.
		/// </summary>
		public string ENLISTED_TIME { get; set; }
		public string IS_WORK { get; set; }
		public string CERT { get; set; }
		public string IS_ACCESS { get; set; }
	}
}
