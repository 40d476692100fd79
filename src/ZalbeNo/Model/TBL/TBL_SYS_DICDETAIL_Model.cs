/*
 * Serializable string-only holder with no logic; each property reads null until assigned.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// TBL_SYS_DICDETAIL_Model
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_DICDETAIL_Model
	{
		public TBL_SYS_DICDETAIL_Model()
		{}
		public string ID { get; set; }
		public string MOD_CODE { get; set; }
		public string DIC_TEXT { get; set; }
		public string DIC_VALUE { get; set; }
		public string DIC_FID { get; set; }
		/// <summary>
		/// DIC_ORDER is a string, so ordinal sorting puts "10" before "2".
		/// </summary>
		public string DIC_ORDER { get; set; }
	}
}
