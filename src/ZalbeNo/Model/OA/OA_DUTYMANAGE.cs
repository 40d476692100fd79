/*
 * Serializable record of string members plus a nullable decimal SORT, with no logic.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_DUTYMANAGE
	/// </summary>
	[Serializable]
	public partial class OA_DUTYMANAGE
	{
		public OA_DUTYMANAGE()
		{}
		public string ID { get; set; }
		public string EMP_ID { get; set; }
		public string EMP_NAME { get; set; }
		public string EMP_PHONE { get; set; }
		public string PROF { get; set; }
		/// <summary>
		/// A string, so ordering by this value is textual unless it is converted.
		/// </summary>
		public string DUTY_DATE { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string EXTENDCODE5 { get; set; }
		public string ORG_ID { get; set; }
		/// <summary>
		/// Nullable, so a row without a value stays null instead of reading as 0.
		/// </summary>
		public decimal? SORT { get; set; }
		public string PHOTO { get; set; }
		public string TASKTYPE { get; set; }
		public string PROF_NAME { get; set; }
	}
}
