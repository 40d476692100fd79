/*
 * Holds one record of six string auto-properties with no behaviour; a new instance has every
 * member null.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_EPUIP_TYPE
	/// </summary>
	[Serializable]
	public partial class FIRE_EPUIP_TYPE
	{
		public FIRE_EPUIP_TYPE()
		{}
		public string ID { get; set; }
		public string NAME { get; set; }
		public string CODE { get; set; }
		public string TYPE_CODE { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
	}
}
