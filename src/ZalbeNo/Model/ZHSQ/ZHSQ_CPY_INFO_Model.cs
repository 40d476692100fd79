/*
 * Serializable record for one ZHSQ_CPY_INFO_Model entry; every property is a string, so GROUP_ID
 * and CPY_TELNUM are kept as text with no numeric parsing or check.
 */
using System;
namespace ZalbeNo.Model.ZHSQ
{
	/// <summary>
	/// ZHSQ_CPY_INFO_Model
	/// </summary>
	[Serializable]
	public partial class ZHSQ_CPY_INFO_Model
	{
		public ZHSQ_CPY_INFO_Model()
		{}
		public string ID { get; set; }
		public string CPY_CODE { get; set; }
		public string CPY_NAME { get; set; }
		public string GROUP_ID { get; set; }
		public string CPY_CLASS { get; set; }
		public string CPY_INDUSTRY { get; set; }
		public string CPY_LOC { get; set; }
		public string CPY_CONCACTS { get; set; }
		public string CPY_TELNUM { get; set; }
		public string CPY_DEVPOPNAME { get; set; }
		public string CPY_DEVPOPTELNUM { get; set; }
	}
}
