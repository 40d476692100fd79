/*
 * Holds one record as public auto-properties with no logic; the three capacity values are nullable
 * decimals and every other member, LON, LAT and FOUND_DATE included, is a string. Several _WORK
 * and _DES pairs follow as free text with no length or format limit set here.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_HYD_STA
	/// </summary>
	[Serializable]
	public partial class FIRE_HYD_STA
	{
		public FIRE_HYD_STA()
		{}
		public string ID { get; set; }
		public string HYD_NO { get; set; }
		public string NAME { get; set; }
		public string ADDR { get; set; }
		public string HYD_TYPE { get; set; }
		public string DES { get; set; }
		public string O_PHOTO { get; set; }
		public string FOUND_DATE { get; set; }
		public string LON { get; set; }
		public string LAT { get; set; }
		/// <summary>
		/// Nullable, so a missing capacity stays null; the class does not check that N_CAPACITY or
		/// I_CAPACITY stay within ALL_CAPACITY.
		/// </summary>
		public decimal? ALL_CAPACITY { get; set; }
		public decimal? N_CAPACITY { get; set; }
		public decimal? I_CAPACITY { get; set; }
		public string EXPERT { get; set; }
		public string HYD_PER { get; set; }
		public string PHOTO { get; set; }
		public string ORG_ID { get; set; }
		/// <summary>
		/// STA_ID and ORG_ID are separate strings, and no relation between them is enforced here.
		/// </summary>
		public string STA_ID { get; set; }
		public string CITY { get; set; }
		public string TEXT_PLAN { get; set; }
		public string STR_PLAN { get; set; }
		public string DIG_PLAN { get; set; }
		public string SAFETY_PRE { get; set; }
		public string PER_WORK { get; set; }
		public string PER_DES { get; set; }
		public string EXT_PLAN { get; set; }
		public string FAC_WORK { get; set; }
		public string FAC_DES { get; set; }
		public string SUP_WORK { get; set; }
		public string SUP_DES { get; set; }
		public string HIS_DES { get; set; }
		public string DIS_COU { get; set; }
		public string DIS_DES { get; set; }
		public string STATE { get; set; }
		public string A_PER { get; set; }
		public string A_TIME { get; set; }
		public string U_PER { get; set; }
		public string U_TIME { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
	}
}
