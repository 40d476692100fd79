/*
 * Holds one FIRE_BUILDING row as auto-properties in a partial class marked [Serializable]. Most
 * fields are strings; counts, areas, levels and height are nullable decimals, and BUILDING_FINISH
 * is a nullable DateTime. The empty constructor leaves every property null.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_BUILDING
	/// </summary>
	[Serializable]
	public partial class FIRE_BUILDING
	{
		public FIRE_BUILDING()
		{}
		public string ID { get; set; }
		public string BUILDING_ID { get; set; }
		public string BUILDING_NAME { get; set; }
		public string BUILDING_ADDR { get; set; }
		public string BUILDING_DEC { get; set; }
		public string BUILDING_PIC { get; set; }
		/// <summary>
		/// BUILDING_LON and BUILDING_LAT are strings, so any numeric parsing is left to the code
		/// that reads them.
		/// </summary>
		public string BUILDING_LON { get; set; }
		public string BUILDING_LAT { get; set; }
		public string ORG_ID { get; set; }
		public string BUILDING_STA { get; set; }
		/// <summary>
		/// BUILDING_FINISH is the only DateTime in the class and is nullable, so an unset value is
		/// null rather than DateTime.MinValue.
		/// </summary>
		public DateTime? BUILDING_FINISH { get; set; }
		public string BUILDING_RIGHTANDUSE { get; set; }
		public decimal? CONTAIN_NUM { get; set; }
		public string IS_CONTROLROOM { get; set; }
		public string CONTROLROOM_ADDR { get; set; }
		public decimal? COVERED_AREA { get; set; }
		public decimal? STANDARD_AREA { get; set; }
		public decimal? BUILDING_AREA { get; set; }
		public decimal? BUILDING_HEIGHT { get; set; }
		public decimal? ABOVE_LEVEL { get; set; }
		public decimal? ABOVE_AREA { get; set; }
		public decimal? UNDER_LEVEL { get; set; }
		public decimal? UNDER_AREA { get; set; }
		public decimal? REFUGE_LEVEL { get; set; }
		/// <summary>
		/// REFUGE_AREA is a string, while COVERED_AREA, STANDARD_AREA, BUILDING_AREA, ABOVE_AREA
		/// and UNDER_AREA are decimal?, so it cannot be summed or compared with them directly.
		/// </summary>
		public string REFUGE_AREA { get; set; }
		public string REFUGE_ADDR { get; set; }
		public string BUIDING_USE_CHARACTER { get; set; }
		public decimal? ELEVATOR_NUM { get; set; }
		public decimal? ELEVATOR_CON { get; set; }
		public string ELEVATOR_ADDR { get; set; }
		public string BUIDING_CLASS { get; set; }
		public string BUIDING_STRUCTURE_TYPE { get; set; }
		public string FIRE_RESISTANCE_GRADE { get; set; }
		public string FIRE_RISK { get; set; }
		public string FIRE_INSTALLATION { get; set; }
		public string BUIDING_TYPE { get; set; }
		public string BORDER_SITUATION { get; set; }
		public decimal? WORKING_NUM { get; set; }
		public decimal? MAX_NUM { get; set; }
		public string REMARK { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string EXTEND5 { get; set; }
		public string EXTEND6 { get; set; }
	}
}
