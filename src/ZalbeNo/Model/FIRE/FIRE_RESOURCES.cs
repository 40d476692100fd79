/*
 * Holds one record of string auto-properties only, with no logic; I_HEIGHT, CAPACITY and AREA,
 * which are decimals in other classes, are text here, so values copied in from those classes must
 * first be turned into strings.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_RESOURCES
	/// </summary>
	[Serializable]
	public partial class FIRE_RESOURCES
	{
		public FIRE_RESOURCES()
		{}
		public string ID { get; set; }
		public string NUM { get; set; }
		public string NAME { get; set; }
		public string TYPE { get; set; }
		public string ADDR { get; set; }
		public string LON { get; set; }
		public string LAT { get; set; }
		public string GPS { get; set; }
		public string ORG_ID { get; set; }
		public string STA_ID { get; set; }
		public string DVC_SN { get; set; }
		public string I_FORM { get; set; }
		public string I_HEIGHT { get; set; }
		public string HYD_TYPE { get; set; }
		public string M_PRE { get; set; }
		public string M_DIA { get; set; }
		public string FLOW_SIZE { get; set; }
		public string CAPACITY { get; set; }
		public string AREA { get; set; }
		public string COORDINATE_TYPE { get; set; }
	}
}
