/*
 * Serializable holder with no behavior: string properties plus four DateTime? values, each null on
 * a new instance.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// TBL_SYS_EMP_POL
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_EMP_POL
	{
		public TBL_SYS_EMP_POL()
		{}
		public string ID { get; set; }
		public string PUID { get; set; }
		public string PUNAME { get; set; }
		public string PNOWNAME { get; set; }
		public string PNOWLLEVEL { get; set; }
		public string PTYPE { get; set; }
		public DateTime? PNOWTIME { get; set; }
		public string PNEXTNAME { get; set; }
		public string PNEXTLLEVEL { get; set; }
		/// <summary>
		/// PNEXTTIME and PREMINDTIME are set independently; nothing here orders them or derives one
		/// from the other.
		/// </summary>
		public DateTime? PNEXTTIME { get; set; }
		public DateTime? PREMINDTIME { get; set; }
		public string ORG_ID { get; set; }
		public string A_PER { get; set; }
		public DateTime? A_TIME { get; set; }
	}
}
