/*
 * Strings plus two DateTime? properties, PIMG and A_TIME, in a serializable holder with no
 * behavior.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// TBL_SYS_POLLEVEL
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_POLLEVEL
	{
		public TBL_SYS_POLLEVEL()
		{}
		public string ID { get; set; }
		public string PNOWNAME { get; set; }
		public string PNOWLLEVEL { get; set; }
		public string PTYPE { get; set; }
		/// <summary>
		/// PIMG is typed DateTime?, so only a date-time value or null can be stored in it.
		/// </summary>
		public DateTime? PIMG { get; set; }
		/// <summary>
		/// PYEAR is a string, so it must be parsed before numeric comparison.
		/// </summary>
		public string PYEAR { get; set; }
		public string PNEXTNAME { get; set; }
		public string PNEXTLLEVEL { get; set; }
		public string ORG_ID { get; set; }
		public string A_PER { get; set; }
		public DateTime? A_TIME { get; set; }
	}
}
