/*
 * Holds one record keyed by ADDR_ID rather than ID, as string auto-properties with no logic;
 * ADDR_POINT is a single string, so any splitting of it is left to callers.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_SHIFTSADDR
	/// </summary>
	[Serializable]
	public partial class FIRE_SHIFTSADDR
	{
		public FIRE_SHIFTSADDR()
		{}
		public string ADDR_ID { get; set; }
		public string ADDR_NAME { get; set; }
		public string ADDR_POINT { get; set; }
		public string ADDR_STATE { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string EXTENDCODE5 { get; set; }
		public string EXTENDCODE6 { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string IFID { get; set; }
	}
}
