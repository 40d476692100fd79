/*
 * Every property of this serializable holder is a string, even the count- and area-named ones, so
 * no numeric parsing or validation happens on assignment.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// TBL_SYS_SOCIETY_Model
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_SOCIETY_Model
	{
		public TBL_SYS_SOCIETY_Model()
		{}
		public string ID { get; set; }
		public string ORG_ID { get; set; }
		public string AREA_ID { get; set; }
		public string AREA_IDS { get; set; }
		public string SOC_LEVLE { get; set; }
		public string SOC_NAME { get; set; }
		public string IS_DEL { get; set; }
		public string SOC_PROP { get; set; }
		public string SOC_CLASS { get; set; }
		public string SOC_INDUSTRY { get; set; }
		public string SOC_CODE { get; set; }
		public string SOC_ISRISK { get; set; }
		public string SOC_ADDR { get; set; }
		public string SOC_LOC { get; set; }
		/// <summary>
		/// SOC_ACREAGE and SOC_PCOUNT hold text, so arithmetic or numeric sorting needs parsing
		/// first; ordinal order puts "100" before "20".
		/// </summary>
		public string SOC_ACREAGE { get; set; }
		public string SOC_PCOUNT { get; set; }
		/// <summary>
		/// SOC_CHS1 with SOC_CHSTEL1, and SOC_CHS2 with SOC_CHSTEL2, are independent strings, and
		/// the class does not keep either pair in step.
		/// </summary>
		public string SOC_CHS1 { get; set; }
		public string SOC_CHSTEL1 { get; set; }
		public string SOC_CHS2 { get; set; }
		public string SOC_CHSTEL2 { get; set; }
		public string SOC_INSURER { get; set; }
		public string SOC_EXTS { get; set; }
	}
}
