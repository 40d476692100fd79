/*
 * Holds a reduced FIRE_HYDRANT-style record of string auto-properties only; it keeps the seven IS_
 * flags without their _NAME members and has a single POINT string where FIRE_HYDRANT has LON and
 * LAT.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_HYDRANT_BAK
	/// </summary>
	[Serializable]
	public partial class FIRE_HYDRANT_BAK
	{
		public FIRE_HYDRANT_BAK()
		{}
		public string ID { get; set; }
		public string HYD_NO { get; set; }
		public string NAME { get; set; }
		public string ADDR { get; set; }
		public string ORG_ID { get; set; }
		public string CITY { get; set; }
		public string STATE { get; set; }
		public string IS_COM { get; set; }
		public string IS_ANT { get; set; }
		public string IS_LEAK { get; set; }
		public string IS_IMP { get; set; }
		public string IS_DAM { get; set; }
		public string IS_ID { get; set; }
		public string IS_PAINT { get; set; }
		public string POINT { get; set; }
		public string REMARKS { get; set; }
		public string ORG_NAME { get; set; }
		public string CITY_NAME { get; set; }
	}
}
