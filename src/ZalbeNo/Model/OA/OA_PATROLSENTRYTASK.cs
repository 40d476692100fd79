/*
 * Serializable record of string members and four nullable DateTime stamps, with no logic.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_PATROLSENTRYTASK
	/// </summary>
	[Serializable]
	public partial class OA_PATROLSENTRYTASK
	{
		public OA_PATROLSENTRYTASK()
		{}
		public string ID { get; set; }
		public string ORGID { get; set; }
		public string TASKNAME { get; set; }
		public string PATROLLERID { get; set; }
		public string PATROLLER { get; set; }
		/// <summary>
		/// BEGINDATE and ENDDATE are independent, and no ordering between them is checked.
		/// </summary>
		public DateTime? BEGINDATE { get; set; }
		public DateTime? ENDDATE { get; set; }
		public string STATE { get; set; }
		/// <summary>
		/// Stays null until assigned; nothing fills it at construction.
		/// </summary>
		public DateTime? CREATEDATE { get; set; }
		public string CREATEBY { get; set; }
		public DateTime? UPDATEDATE { get; set; }
		public string UPDATEBY { get; set; }
	}
}
