/*
 * Serializable record of strings, a nullable decimal AGE and the two byte[] members ID_PIC and
 * V_PIC, with no logic.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// TBL_VISITOR_IN
	/// </summary>
	[Serializable]
	public partial class TBL_VISITOR_IN
	{
		public TBL_VISITOR_IN()
		{}
		public string ID { get; set; }
		public string NAME { get; set; }
		public string SEX { get; set; }
		/// <summary>
		/// Nullable decimal, so an unknown value stays null rather than 0.
		/// </summary>
		public decimal? AGE { get; set; }
		public string UNIT { get; set; }
		public string NATION { get; set; }
		public string ADDR { get; set; }
		public string H_REG { get; set; }
		public string ID_NUM { get; set; }
		/// <summary>
		/// Array properties return the held array itself, so edits to it change this record.
		/// </summary>
		public byte[] ID_PIC { get; set; }
		public byte[] V_PIC { get; set; }
		public string M_ID { get; set; }
		public string M_ADDR { get; set; }
		public string GOODS { get; set; }
		public string DRICAR { get; set; }
		public string REGISTERTIME { get; set; }
		public string STATE { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string ORG_ID { get; set; }
	}
}
