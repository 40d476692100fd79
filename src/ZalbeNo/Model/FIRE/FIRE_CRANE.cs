/*
 * Holds one record as public auto-properties with no logic or validation, marked [Serializable] so
 * instances can pass through .NET serialization. Coordinates and dates are plain strings, so any
 * parsing or format check falls to callers. Many member names, the IS_ flags and their _NAME
 * members among them, match those in FIRE_HYDRANT.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_CRANE
	/// </summary>
	[Serializable]
	public partial class FIRE_CRANE
	{
		/// <summary>
		/// The empty constructor leaves every string null and CRA_HEIGHT at 0.
		/// </summary>
		public FIRE_CRANE()
		{}
		public string ID { get; set; }
		public string CRA_NO { get; set; }
		public string NAME { get; set; }
		public string ADDR { get; set; }
		/// <summary>
		/// A non-nullable decimal, so an unset height reads as 0 and cannot be told apart from a
		/// real 0, and a null source value cannot be stored here.
		/// </summary>
		public decimal CRA_HEIGHT { get; set; }
		public string LON { get; set; }
		public string LAT { get; set; }
		public string A_STATE { get; set; }
		public string SUB_ROAD { get; set; }
		public string SUB_M { get; set; }
		public string M_FORM { get; set; }
		public string M_PRE { get; set; }
		public string M_DIA { get; set; }
		public string FLOW_SIZE { get; set; }
		public string INLET_SIZE { get; set; }
		public string OUT_SIZE { get; set; }
		public string ROADS_NUM { get; set; }
		public string SUP_UNIT { get; set; }
		public string R_PHOTO { get; set; }
		public string P_PHOTO { get; set; }
		public string FOUND_DATE { get; set; }
		public string I_RECORD { get; set; }
		public string ORG_ID { get; set; }
		public string CITY { get; set; }
		public string STATE { get; set; }
		public string A_PER { get; set; }
		public string A_TIME { get; set; }
		public string U_PER { get; set; }
		public string U_TIME { get; set; }
		/// <summary>
		/// Each IS_ flag has a matching _NAME string further down; the class does not keep them in
		/// step, so callers set both.
		/// </summary>
		public string IS_COM { get; set; }
		public string IS_ANT { get; set; }
		public string IS_LEAK { get; set; }
		public string IS_IMP { get; set; }
		public string IS_DAM { get; set; }
		public string IS_ID { get; set; }
		public string IS_PAINT { get; set; }
		public string ORG_NAME { get; set; }
		public string CITY_NAME { get; set; }
		public string IS_COM_NAME { get; set; }
		public string IS_ANT_NAME { get; set; }
		public string IS_LEAK_NAME { get; set; }
		public string IS_IMP_NAME { get; set; }
		public string IS_DAM_NAME { get; set; }
		public string IS_ID_NAME { get; set; }
		public string IS_PAINT_NAME { get; set; }
		public string COORDINATE_TYPE { get; set; }
	}
}
