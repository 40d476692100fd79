/*
 * Serializable record of twenty-seven string members with no logic; its windows use _DATE suffixes
 * where OA_ATTENDANCE_PLAN uses _TIME.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_ATTENDANCE_TASK
	/// </summary>
	[Serializable]
	public partial class OA_ATTENDANCE_TASK
	{
		public OA_ATTENDANCE_TASK()
		{}
		public string ID { get; set; }
		public string TASK_NAME { get; set; }
		public string LOCATION { get; set; }
		/// <summary>
		/// Held as strings, so the class enforces no date or time format.
		/// </summary>
		public string UP_START_DATE { get; set; }
		public string UP_END_DATE { get; set; }
		public string DOWN_START_DATE { get; set; }
		public string DOWN_END_DATE { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string ATTENDANCE_DATE { get; set; }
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
		/// The second window group mirrors the first with a 2 suffix; the two groups are
		/// independent fields.
		/// </summary>
		public string UP_START_DATE2 { get; set; }
		public string UP_END_DATE2 { get; set; }
		public string DOWN_START_DATE2 { get; set; }
		public string DOWN_END_DATE2 { get; set; }
		/// <summary>
		/// This class has ATT_RULE1, ATT_RULE3 and ATT_RULE5 but no ATT_RULE2 or ATT_RULE4, so a
		/// name-based copy from OA_ATTENDANCE_PLAN finds no target for those two.
		/// </summary>
		public string ATT_RULE1 { get; set; }
		public string ATT_RULE3 { get; set; }
		public string ATT_RULE5 { get; set; }
	}
}
