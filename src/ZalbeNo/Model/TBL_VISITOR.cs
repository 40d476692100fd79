/*
 * Serializable holder with no behavior that mixes strings, decimal? values, DateTime? values and
 * byte arrays, and every property starts null. Several values come as split pairs, such as a
 * DateTime? date with a string time, which the class never combines or checks against each other.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// TBL_VISITOR
	/// </summary>
	[Serializable]
	public partial class TBL_VISITOR
	{
		public TBL_VISITOR()
		{}
		public string ID { get; set; }
		public string NAME { get; set; }
		public string SEX { get; set; }
		/// <summary>
		/// AGE, TRAVELNUM and ABOUTTIME are decimal?, so null means unset and fractional values are
		/// accepted.
		/// </summary>
		public decimal? AGE { get; set; }
		public string UNIT { get; set; }
		public string NATION { get; set; }
		public string ADDR { get; set; }
		public string H_REG { get; set; }
		public string ID_NUM { get; set; }
		/// <summary>
		/// ID_PIC, V_PIC, INPIC and OUTPIC store array references as given; INPIC_URL is a separate
		/// string and is not derived from INPIC.
		/// </summary>
		public byte[] ID_PIC { get; set; }
		public byte[] V_PIC { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string DEP_NAME { get; set; }
		public string M_ID { get; set; }
		public string M_ADDR { get; set; }
		public string VED_MAN { get; set; }
		public string VED_ID { get; set; }
		public string VED_DEPT { get; set; }
		public string REASON { get; set; }
		public string GOODS { get; set; }
		public string DRICAR { get; set; }
		public decimal? TRAVELNUM { get; set; }
		public decimal? ABOUTTIME { get; set; }
		public DateTime? REGISTERTIME { get; set; }
		public byte[] INPIC { get; set; }
		public string INPIC_URL { get; set; }
		/// <summary>
		/// INTIME and OUTTIME are independent, nothing enforces OUTTIME after INTIME, and
		/// ACTUALTIME is a string that is not computed from them.
		/// </summary>
		public DateTime? INTIME { get; set; }
		public byte[] OUTPIC { get; set; }
		public DateTime? OUTTIME { get; set; }
		public string ACTUALTIME { get; set; }
		public string STATE { get; set; }
		public DateTime? APPROVALTIME { get; set; }
		public string QRINFO { get; set; }
		public string INMACHINEID { get; set; }
		public string INADDR { get; set; }
		public string OUTMACHINEID { get; set; }
		public string OUTADDR { get; set; }
		/// <summary>
		/// VIS_START_DATA is DateTime? while VIS_START_TIME is a string, and the END pair is the
		/// same, so callers must build any combined start or end themselves.
		/// </summary>
		public DateTime? VIS_START_DATA { get; set; }
		public string VIS_START_TIME { get; set; }
		public DateTime? VIS_END_DATA { get; set; }
		public string VIS_END_TIME { get; set; }
		public string PHONE { get; set; }
		public string FEEDBACK { get; set; }
		/// <summary>
		/// BIRTHDAY and LEGALDATE are strings, so no date validation happens on assignment.
		/// </summary>
		public string BIRTHDAY { get; set; }
		public string SIGNOFFICE { get; set; }
		public string LEGALDATE { get; set; }
		public string FIRESHIFTMAN { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
	}
}
