/*
 * Serializable holder with no behavior that mixes strings, decimal? numbers, one DateTime? and the
 * byte[] PICTURE; every property is nullable, so each starts null until set.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// TBL_CAMERA
	/// </summary>
	[Serializable]
	public partial class TBL_CAMERA
	{
		public TBL_CAMERA()
		{}
		public string ID { get; set; }
		public string C_NO { get; set; }
		public string C_NAME { get; set; }
		public string C_IP { get; set; }
		public string NVR_ID { get; set; }
		public string NVR_IP { get; set; }
		/// <summary>
		/// NVR_PORT and NVR_CHANNEL are decimal? rather than int, so integer consumers must convert
		/// them, and a fractional value like 1.5 would be stored without complaint.
		/// </summary>
		public decimal? NVR_PORT { get; set; }
		public string NVR_USER { get; set; }
		public string NVR_PWD { get; set; }
		public decimal? NVR_CHANNEL { get; set; }
		public string C_FUN { get; set; }
		public decimal? C_TYPE { get; set; }
		public string C_FAC { get; set; }
		public string C_MODEL { get; set; }
		/// <summary>
		/// C_TIME is DateTime?, so an unset instance reads null instead of DateTime.MinValue.
		/// </summary>
		public DateTime? C_TIME { get; set; }
		public decimal? C_STATE { get; set; }
		public string INS_ADDR { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string STA_ID { get; set; }
		public string STA_NAME { get; set; }
		public string CPY_AREA { get; set; }
		public string C_USER { get; set; }
		public string C_PWD { get; set; }
		public decimal? C_POST { get; set; }
		public string PLAYURL { get; set; }
		public string STOPURL { get; set; }
		/// <summary>
		/// LON, LAT and HEI are strings, so they must be parsed before any numeric use.
		/// </summary>
		public string LON { get; set; }
		public string LAT { get; set; }
		public string HEI { get; set; }
		/// <summary>
		/// The auto-property keeps the given array reference, so mutating that array later changes
		/// what this instance holds.
		/// </summary>
		public byte[] PICTURE { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string RTMPURL { get; set; }
		public string RTMPHDURL { get; set; }
		public string HLSURL { get; set; }
		public string HLSHDURL { get; set; }
		public string VIDEO_IMG_URL { get; set; }
		public string C_GUARDROOM { get; set; }
		public string deviceSerial { get; set; }
		public string channelId { get; set; }
		public string deviceModel { get; set; }
	}
}
