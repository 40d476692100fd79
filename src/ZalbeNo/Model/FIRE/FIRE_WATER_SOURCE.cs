/*
 * Holds one record as public auto-properties with no logic; CAPACITY and AREA are non-nullable
 * decimals and every other member, LON, LAT and dates included, is a string.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_WATER_SOURCE
	/// </summary>
	[Serializable]
	public partial class FIRE_WATER_SOURCE
	{
		public FIRE_WATER_SOURCE()
		{}
		public string ID { get; set; }
		public string SOU_NO { get; set; }
		public string NAME { get; set; }
		public string SOU_TYPE { get; set; }
		public string SOU_FORM { get; set; }
		public string ADDR { get; set; }
		public string LON { get; set; }
		public string LAT { get; set; }
		public string A_STATE { get; set; }
		/// <summary>
		/// Non-nullable, so a new instance reads 0 for both CAPACITY and AREA and a missing value
		/// cannot be told apart from 0.
		/// </summary>
		public decimal CAPACITY { get; set; }
		public decimal AREA { get; set; }
		public string QUALITY { get; set; }
		public string SEA_CHANGE { get; set; }
		public string IS_L_W { get; set; }
		public string L_W_SPAN { get; set; }
		public string R_PHOTO { get; set; }
		public string P_PHOTO { get; set; }
		public string FOUND_DATE { get; set; }
		public string ORG_ID { get; set; }
		public string CITY { get; set; }
		public string STATE { get; set; }
		public string A_PER { get; set; }
		public string A_TIME { get; set; }
		public string U_PER { get; set; }
		public string U_TIME { get; set; }
		/// <summary>
		/// SOU_TYPE_NAME and SOU_FORM_NAME are stored apart from SOU_TYPE and SOU_FORM, so changing
		/// a code does not update its name.
		/// </summary>
		public string SOU_TYPE_NAME { get; set; }
		public string SOU_FORM_NAME { get; set; }
		public string ORG_NAME { get; set; }
		public string CITY_NAME { get; set; }
		public string COORDINATE_TYPE { get; set; }
	}
}
