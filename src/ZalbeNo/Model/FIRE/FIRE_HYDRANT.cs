/*
 * Holds one record as public auto-properties with no logic, marked [Serializable]. Every member is
 * a string, so coordinates, dates and flags are stored as text and any parsing is left to callers.
 * Its seven IS_ flags match those in FIRE_CRANE, each paired with an IS_..._NAME string.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_HYDRANT
	/// </summary>
	[Serializable]
	public partial class FIRE_HYDRANT
	{
		/// <summary>
		/// The empty constructor leaves every member null.
		/// </summary>
		public FIRE_HYDRANT()
		{}
		public string ID { get; set; }
		public string HYD_NO { get; set; }
		public string NAME { get; set; }
		public string ADDR { get; set; }
		public string LON { get; set; }
		public string LAT { get; set; }
		public string A_STATE { get; set; }
		public string SUB_ROAD { get; set; }
		public string PLA_FORM { get; set; }
		public string INT_FORM { get; set; }
		public string I_FORM { get; set; }
		public string SUB_M { get; set; }
		public string M_FORM { get; set; }
		public string M_PRE { get; set; }
		public string M_DIA { get; set; }
		public string FLOW_SIZE { get; set; }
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
		/// Each of the seven IS_ flags has a matching _NAME member below, and the class keeps no
		/// link between a flag and its name, so both are set separately.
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
		/// <summary>
		/// A separate string beside LON and LAT; nothing in this class reads it together with them.
		/// </summary>
		public string COORDINATE_TYPE { get; set; }
	}
}
