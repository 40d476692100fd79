/*
 * A serializable record with no behaviour: every member is an auto-property and all are strings
 * except EQUIP_NUMBER, so callers read and write fields directly.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_CAR_EQUIP
	/// </summary>
	[Serializable]
	public partial class FIRE_CAR_EQUIP
	{
		public FIRE_CAR_EQUIP()
		{}
		public string ID { get; set; }
		public string CAR_ID { get; set; }
		public string CAR_NUMBER { get; set; }
		public string EQUIP_ID { get; set; }
		public string EQUIP_CODE { get; set; }
		public string EQUIP_NAME { get; set; }
		public string EQUIP_TYPE { get; set; }
		/// <summary>
		/// Nullable, so an unset quantity stays null rather than reading as 0.
		/// </summary>
		public decimal? EQUIP_NUMBER { get; set; }
		public string EQUIP_UNIT { get; set; }
		public string REMAEK { get; set; }
		public string CREATE_MAN { get; set; }
		public string CREATE_TIME { get; set; }
	}
}
