/*
 * Plain serializable record of nineteen members, all strings except the nullable decimal DAYS; no
 * member computes or checks a value.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_ANNUAL_LEAVE
	/// </summary>
	[Serializable]
	public partial class OA_ANNUAL_LEAVE
	{
		public OA_ANNUAL_LEAVE()
		{}
		public string ID { get; set; }
		public string PPL_ID { get; set; }
		public string PPL_NAME { get; set; }
		/// <summary>
		/// Nullable, so an absent value stays null rather than 0, and callers must handle both
		/// cases.
		/// </summary>
		public decimal? DAYS { get; set; }
		public string L_REASON { get; set; }
		public string STATE { get; set; }
		public string TITLE { get; set; }
		public string PPL_PHONE { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string EXTEND5 { get; set; }
		public string EXTEND6 { get; set; }
		/// <summary>
		/// Stored as a string, so this class enforces no date format.
		/// </summary>
		public string CREATIONTIME { get; set; }
		public string DEPT_ID { get; set; }
		public string DEPT_NAME { get; set; }
	}
}
