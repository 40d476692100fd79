/*
 * Holds one record as public auto-properties with no logic, marked [Serializable]. Apart from
 * EQ_NUM every member is a string, prices, times and phone numbers included, so no numeric or
 * format check happens here. Name fields such as STA_NAME and ORG_NAME sit beside their ID fields
 * with no link the class enforces.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_EPUIP
	/// </summary>
	[Serializable]
	public partial class FIRE_EPUIP
	{
		public FIRE_EPUIP()
		{}
		public string ID { get; set; }
		public string TYPE_ID { get; set; }
		public string STATION_ID { get; set; }
		/// <summary>
		/// Nullable, so an unknown count is null rather than 0.
		/// </summary>
		public decimal? EQ_NUM { get; set; }
		public string SENSOR { get; set; }
		public string TRADEMARK { get; set; }
		public string GB_CODE { get; set; }
		public string MANUFACTOR { get; set; }
		public string LIABLE { get; set; }
		public string STATE { get; set; }
		public string A_PER { get; set; }
		public string A_TIME { get; set; }
		public string U_PER { get; set; }
		public string U_TIME { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string EXTENDCODE5 { get; set; }
		public string ORG_ID { get; set; }
		public string CITY { get; set; }
		public string NAME { get; set; }
		public string CODE { get; set; }
		public string TYPE_CODE { get; set; }
		public string STA_NAME { get; set; }
		public string ORG_NAME { get; set; }
		/// <summary>
		/// The UNIT_ and CONT_ groups each hold separate phone strings, and nothing here requires
		/// any of them to be set.
		/// </summary>
		public string UNIT_PER { get; set; }
		public string UNIT_W_PHONE { get; set; }
		public string UNIT_M_PHONE { get; set; }
		public string UNIT_R_PHONE { get; set; }
		public string CONT_PER { get; set; }
		public string CONT_W_PHONE { get; set; }
		public string CONT_M_PHONE { get; set; }
		public string CONT_R_PHONE { get; set; }
		public string CONT_EMAIL { get; set; }
		public string UNIT { get; set; }
		public string UNIT_ADDR { get; set; }
		public string REMARKS { get; set; }
		/// <summary>
		/// A string rather than a number, so callers parse it before any arithmetic, and a value
		/// that does not parse is not caught here.
		/// </summary>
		public string PRICE { get; set; }
		public string RECORD_NO { get; set; }
		public string RESERVE { get; set; }
		public string R_TIME { get; set; }
		public string Q_G_P { get; set; }
		public string DES { get; set; }
		public string ADDR { get; set; }
		public string UNIT_MEAS { get; set; }
		public string E_NAME { get; set; }
		public string H_LEVEL { get; set; }
		public string SECRET { get; set; }
		public string DUTY_PHONE { get; set; }
		public string FAX { get; set; }
	}
}
