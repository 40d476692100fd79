/*
 * Holds one record as string auto-properties with no behaviour; POINT and RFID are plain text, so
 * neither is checked for format here.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// FIRE_PATROL_SPOT
	/// </summary>
	[Serializable]
	public partial class FIRE_PATROL_SPOT
	{
		public FIRE_PATROL_SPOT()
		{}
		public string ID { get; set; }
		public string ORG_ID { get; set; }
		public string NAME { get; set; }
		public string TYPE { get; set; }
		public string ADDR { get; set; }
		public string POINT { get; set; }
		public string RFID { get; set; }
		public string CITY { get; set; }
		public string PHOTO { get; set; }
		public string STATE { get; set; }
		public string WATER { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
	}
}
