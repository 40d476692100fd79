/*
 * Serializable record of twenty-two string members with no logic.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_RECIPE_RECORD
	/// </summary>
	[Serializable]
	public partial class OA_RECIPE_RECORD
	{
		public OA_RECIPE_RECORD()
		{}
		public string ID { get; set; }
		/// <summary>
		/// R_DATE and R_WEEK are separate strings; the class does not derive one from the other.
		/// </summary>
		public string R_DATE { get; set; }
		public string R_WEEK { get; set; }
		public string BREAKFAST { get; set; }
		public string LUNCH { get; set; }
		public string DINNER { get; set; }
		/// <summary>
		/// BREAKFAST, LUNCH and DINNER each have _ID and _NAME companions; the three are set
		/// independently, and nothing keeps them consistent.
		/// </summary>
		public string BREAKFAST_ID { get; set; }
		public string LUNCH_ID { get; set; }
		public string DINNER_ID { get; set; }
		public string BREAKFAST_NAME { get; set; }
		public string LUNCH_NAME { get; set; }
		public string DINNER_NAME { get; set; }
		public string U_ID { get; set; }
		public string U_NAME { get; set; }
		public string ORG_ID { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string EXTEND5 { get; set; }
		public string EXTEND6 { get; set; }
		/// <summary>
		/// PLAN_ID is a plain string, and nothing here checks it against any plan record.
		/// </summary>
		public string PLAN_ID { get; set; }
	}
}
