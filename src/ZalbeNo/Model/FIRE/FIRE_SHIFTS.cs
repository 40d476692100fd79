/*
 * Holds one record as public auto-properties with no behaviour; the T_ and O_ members form two
 * parallel groups, each with its own ID, name and FPR string, and T_DATE and O_DATE as nullable
 * DateTimes.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_SHIFTS
	/// </summary>
	[Serializable]
	public partial class FIRE_SHIFTS
	{
		public FIRE_SHIFTS()
		{}
		public string ID { get; set; }
		public string T_ID { get; set; }
		public string T_NAME { get; set; }
		public string O_ID { get; set; }
		public string O_NAME { get; set; }
		/// <summary>
		/// TO_DATE is a DateTime? but TO_TIME and DUTY_DATE are strings, so dates appear in both
		/// forms within one record.
		/// </summary>
		public DateTime? TO_DATE { get; set; }
		public string TO_TIME { get; set; }
		public string T_FPR { get; set; }
		public string O_FPR { get; set; }
		public string TO_STATE { get; set; }
		public string TO_WORK { get; set; }
		public string ADDR { get; set; }
		public string LON { get; set; }
		public string LAT { get; set; }
		public string ORG_ID { get; set; }
		public string SENTRY { get; set; }
		public string SENTRYID { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string EXTENDCODE5 { get; set; }
		public string EXTENDCODE6 { get; set; }
		public string O_UID { get; set; }
		public DateTime? T_DATE { get; set; }
		public DateTime? O_DATE { get; set; }
		public string DUTY_DATE { get; set; }
		public string TO_PHOTO { get; set; }
	}
}
