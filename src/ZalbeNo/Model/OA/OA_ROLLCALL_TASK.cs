/*
 * Serializable record of nineteen string members with no logic.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_ROLLCALL_TASK
	/// </summary>
	[Serializable]
	public partial class OA_ROLLCALL_TASK
	{
		public OA_ROLLCALL_TASK()
		{}
		public string ID { get; set; }
		public string USERS_UID { get; set; }
		/// <summary>
		/// TIME_TYPE is free text, and no allowed values are checked.
		/// </summary>
		public string TIME_TYPE { get; set; }
		public string USERS_NAME { get; set; }
		public string LOCATION { get; set; }
		/// <summary>
		/// REPORT_TIME and CREATETIME are strings, and no format or ordering is enforced.
		/// </summary>
		public string REPORT_TIME { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string REMARKS { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string EXTEND5 { get; set; }
		public string EXTEND6 { get; set; }
		/// <summary>
		/// ISSUEUID and ISSUENAME are separate fields that can disagree, since nothing sets them
		/// together.
		/// </summary>
		public string ISSUEUID { get; set; }
		public string ISSUENAME { get; set; }
		public string TASK_NAME { get; set; }
		public string CREATETIME { get; set; }
	}
}
