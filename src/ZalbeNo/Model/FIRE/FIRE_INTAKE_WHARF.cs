/*
 * Holds one record as public auto-properties with no logic; I_HEIGHT and P_NUM are non-nullable
 * decimals and every other member is a string.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_INTAKE_WHARF
	/// </summary>
	[Serializable]
	public partial class FIRE_INTAKE_WHARF
	{
		public FIRE_INTAKE_WHARF()
		{}
		public string ID { get; set; }
		public string INT_NO { get; set; }
		public string NAME { get; set; }
		public string ADDR { get; set; }
		public string LON { get; set; }
		public string LAT { get; set; }
		public string A_STATE { get; set; }
		public string SOURCE { get; set; }
		public string SUB_ROAD { get; set; }
		public string I_FORM { get; set; }
		/// <summary>
		/// Non-nullable, so a new instance reads 0 here and a null source value cannot be kept; 0
		/// and unset look the same.
		/// </summary>
		public decimal I_HEIGHT { get; set; }
		public string P_SPACE { get; set; }
		/// <summary>
		/// Like I_HEIGHT it defaults to 0, while P_SPACE above is a string.
		/// </summary>
		public decimal P_NUM { get; set; }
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
		public string ORG_NAME { get; set; }
		public string CITY_NAME { get; set; }
		public string COORDINATE_TYPE { get; set; }
	}
}
