/*
 * Serializable record of strings plus the nullable DateTime members MDATE and A_TIME, with no
 * logic.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// OA_MEETING_MEMO
	/// </summary>
	[Serializable]
	public partial class OA_MEETING_MEMO
	{
		public OA_MEETING_MEMO()
		{}
		public string ID { get; set; }
		public string MCODE { get; set; }
		public string MSUBJECT { get; set; }
		/// <summary>
		/// Null until assigned, rather than DateTime.MinValue.
		/// </summary>
		public DateTime? MDATE { get; set; }
		public string MADDR { get; set; }
		public string MHOST { get; set; }
		public string MPARTICIPANT { get; set; }
		public string MCONTENT { get; set; }
		public string MREMARKS { get; set; }
		/// <summary>
		/// MENCLOSURE holds a string rather than bytes.
		/// </summary>
		public string MENCLOSURE { get; set; }
		public string ORG_ID { get; set; }
		public string A_PER { get; set; }
		public DateTime? A_TIME { get; set; }
		public string MTYPE { get; set; }
	}
}
