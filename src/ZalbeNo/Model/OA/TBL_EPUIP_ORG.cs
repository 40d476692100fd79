/*
 * Serializable record of seventeen string members with no logic.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// TBL_EPUIP_ORG
	/// </summary>
	[Serializable]
	public partial class TBL_EPUIP_ORG
	{
		public TBL_EPUIP_ORG()
		{}
		public string ID { get; set; }
		public string EPUIP_ID { get; set; }
		public string ORG_ID { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string ADDR { get; set; }
		public string NAME { get; set; }
		public string FOUND_DATE { get; set; }
		public string IS_DOORWAY { get; set; }
		public string DVCADDRESS { get; set; }
		/// <summary>
		/// DVCPORT is a string, so it must be parsed before it can be used as a port number.
		/// </summary>
		public string DVCPORT { get; set; }
		public string USERNAME { get; set; }
		public string PASSWORD { get; set; }
		/// <summary>
		/// IS_Attendance is cased differently from IS_DOORWAY, so case-sensitive binding must use
		/// this exact spelling.
		/// </summary>
		public string IS_Attendance { get; set; }
		public string SERVICEADDR { get; set; }
	}
}
