/*
 * Has the same members with the same types as FIRE_INSPECT except ORG_NAME, so copying from
 * FIRE_INSPECT by property name drops that value.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_INSPECT2
	/// </summary>
	[Serializable]
	public partial class FIRE_INSPECT2
	{
		public FIRE_INSPECT2()
		{}
		public string ID { get; set; }
		public string CN_ID { get; set; }
		public string CN_NAME { get; set; }
		/// <summary>
		/// Nullable, so an unset date is null; any time part is held apart in L_TIME as a string.
		/// </summary>
		public DateTime? L_DATE { get; set; }
		public string L_TIME { get; set; }
		public string SN_ID { get; set; }
		public string SN_NAME { get; set; }
		public string FID { get; set; }
		public string L_STATE { get; set; }
		public string L_WORK { get; set; }
		public string ADDR { get; set; }
		public string LON { get; set; }
		public string LAT { get; set; }
		public string ORG_ID { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string EXTENDCODE5 { get; set; }
		public string EXTENDCODE6 { get; set; }
		public string LEAVE_PER { get; set; }
		/// <summary>
		/// A string, so a count here is not checked as a number.
		/// </summary>
		public string LEAVE_NUM { get; set; }
		public string A_PHOTO { get; set; }
		public string FORMAT { get; set; }
	}
}
