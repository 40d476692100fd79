/*
 * Serializable record of string fields plus the int CLOCKINFREQUENCY, with no logic; the empty
 * constructor leaves strings null and the int at 0.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_ATTENDANCE_PLAN
	/// </summary>
	[Serializable]
	public partial class OA_ATTENDANCE_PLAN
	{
		public OA_ATTENDANCE_PLAN()
		{}
		public string ID { get; set; }
		public string PLAN_NAME { get; set; }
		public string LOCATION { get; set; }
		/// <summary>
		/// Time windows are kept as strings, so parsing them and checking their format fall to
		/// whatever code reads them.
		/// </summary>
		public string UP_START_TIME { get; set; }
		public string UP_END_TIME { get; set; }
		public string DOWN_START_TIME { get; set; }
		public string DOWN_END_TIME { get; set; }
		public string WORK_DAY { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string ISSUEUID { get; set; }
		public string ISSUENAME { get; set; }
		public string STATE { get; set; }
		public string REMARKS { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string EXTEND5 { get; set; }
		public string EXTEND6 { get; set; }
		public string ATTENDANCE_USER { get; set; }
		public string ATTENDANCE_USER_UID { get; set; }
		public string ATTENDANCE_USER_NAME { get; set; }
		/// <summary>
		/// The suffix-2 group repeats the four window fields as separate strings; the class does
		/// not tie them to the first group.
		/// </summary>
		public string UP_START_TIME2 { get; set; }
		public string UP_END_TIME2 { get; set; }
		public string DOWN_START_TIME2 { get; set; }
		public string DOWN_END_TIME2 { get; set; }
		public string ATT_RULE1 { get; set; }
		public string ATT_RULE2 { get; set; }
		public string ATT_RULE3 { get; set; }
		public string ATT_RULE4 { get; set; }
		public string ATT_RULE5 { get; set; }
		/// <summary>
		/// Defaults to 0 when unset, which cannot be told apart from an explicit zero.
		/// </summary>
		public int CLOCKINFREQUENCY { get; set; }
	}
}
