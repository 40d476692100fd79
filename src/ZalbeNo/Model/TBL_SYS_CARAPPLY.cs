/*
 * Serializable holder with no logic: strings plus RIDENUM as decimal? and STARTTIME and FINISHTIME
 * as DateTime?, all null until set.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// TBL_SYS_CARAPPLY
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_CARAPPLY
	{
		public TBL_SYS_CARAPPLY()
		{}
		public string ID { get; set; }
		public string USERID { get; set; }
		public string USERNAME { get; set; }
		public string USERPHONE { get; set; }
		public string CARID { get; set; }
		public string CARNUM { get; set; }
		public string USERMAN { get; set; }
		public string DEPT { get; set; }
		public string TYPE { get; set; }
		/// <summary>
		/// RIDENUM is decimal? and RIDEMANS is a separate string, and nothing here ties the number
		/// in RIDENUM to the contents of RIDEMANS.
		/// </summary>
		public decimal? RIDENUM { get; set; }
		public string RIDEMANS { get; set; }
		public string RIDEPURPOSE { get; set; }
		public string STARTPOINT { get; set; }
		public string DESTINATION { get; set; }
		/// <summary>
		/// STARTTIME and FINISHTIME are independent nullables; either may be null, and the class
		/// does not require FINISHTIME to follow STARTTIME.
		/// </summary>
		public DateTime? STARTTIME { get; set; }
		public DateTime? FINISHTIME { get; set; }
		public string STATE { get; set; }
		public string TITLE { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string EXTENDCODE5 { get; set; }
		public string EXTENDCODE6 { get; set; }
		public string RETURN_STEP { get; set; }
	}
}
