/*
 * Holds one record as string auto-properties with no behaviour; UNIT_TYPE and UNIT_TYPE_NAME are
 * stored independently, so setting one leaves the other unchanged.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_E_L_UNIT
	/// </summary>
	[Serializable]
	public partial class FIRE_E_L_UNIT
	{
		public FIRE_E_L_UNIT()
		{}
		public string ID { get; set; }
		public string TYPE { get; set; }
		public string NAME { get; set; }
		public string UNIT_TYPE { get; set; }
		public string ADDR { get; set; }
		public string PHONE { get; set; }
		public string UNIT_PER { get; set; }
		public string A_PER { get; set; }
		public string A_TIME { get; set; }
		public string U_PER { get; set; }
		public string U_TIME { get; set; }
		public string ORG_ID { get; set; }
		public string CATEGORY { get; set; }
		public string UNIT_TYPE_NAME { get; set; }
		/// <summary>
		/// Spelled in Pascal case, as in FIRE_EXPERT, unlike the other members here.
		/// </summary>
		public string BelongToAreaName { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
	}
}
