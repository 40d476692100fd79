/*
 * Holds one record with no behaviour: LON, LAT, HEI, the ROATTE_ triple, SCALE and two numbered
 * FLY_ groups are nullable decimals, while IDs, names and EXTENDCODE fields are strings.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_GIS_BASE
	/// </summary>
	[Serializable]
	public partial class FIRE_GIS_BASE
	{
		public FIRE_GIS_BASE()
		{}
		public string ID { get; set; }
		public string ORG_ID { get; set; }
		public string IP { get; set; }
		/// <summary>
		/// Unlike the string LON and LAT in the other record classes, these are decimal?, so values
		/// move between them only through a conversion the caller supplies.
		/// </summary>
		public decimal? LON { get; set; }
		public decimal? LAT { get; set; }
		public decimal? HEI { get; set; }
		public decimal? ROATTE_X { get; set; }
		public decimal? ROATTE_Y { get; set; }
		public decimal? ROATTE_Z { get; set; }
		public decimal? SCALE { get; set; }
		/// <summary>
		/// The suffixes 1 and 2 mark two parallel groups of six values each; nothing ties a group's
		/// members together, so a group can be partly null.
		/// </summary>
		public decimal? FLY_LON1 { get; set; }
		public decimal? FLY_LAT1 { get; set; }
		public decimal? FLY_HEI1 { get; set; }
		public decimal? FLY_HEAD1 { get; set; }
		public decimal? FLY_PITCH1 { get; set; }
		public decimal? FLY_ROLL1 { get; set; }
		public decimal? FLY_LON2 { get; set; }
		public decimal? FLY_LAT2 { get; set; }
		public decimal? FLY_HEI2 { get; set; }
		public decimal? FLY_HEAD2 { get; set; }
		public decimal? FLY_PITCH2 { get; set; }
		public decimal? FLY_ROLL2 { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string NAME { get; set; }
		public string ORG_NAME { get; set; }
	}
}
