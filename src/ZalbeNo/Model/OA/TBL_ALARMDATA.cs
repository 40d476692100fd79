/*
 * Serializable record of strings, a nullable DateTime TIME and a byte[] PIC, with no logic;
 * several names appear both with and without underscores.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// TBL_ALARMDATA
	/// </summary>
	[Serializable]
	public partial class TBL_ALARMDATA
	{
		public TBL_ALARMDATA()
		{}
		public string ID { get; set; }
		public string DVC_ID { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string TYPE { get; set; }
		public DateTime? TIME { get; set; }
		public string ADDR { get; set; }
		/// <summary>
		/// An array property returns the same array it holds, so changing the returned array
		/// changes this record.
		/// </summary>
		public byte[] PIC { get; set; }
		/// <summary>
		/// PICSRC is a separate string; the class does not derive it from PIC or the reverse.
		/// </summary>
		public string PICSRC { get; set; }
		public string VALUE { get; set; }
		/// <summary>
		/// ALARM_TYPE and ALARMTYPE are distinct properties, so a mapper that strips underscores
		/// would find two candidates for one name.
		/// </summary>
		public string ALARM_TYPE { get; set; }
		public string ALARM_DES { get; set; }
		public string EMP_ID { get; set; }
		public string USERS_UID { get; set; }
		public string CAR_ID { get; set; }
		public string CAR_NUM { get; set; }
		public string LEAVE_ID { get; set; }
		public string CARAPPLY_ID { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string EXTENDCODE5 { get; set; }
		public string EXTENDCODE6 { get; set; }
		public string CHANNEL { get; set; }
		public string CHANNELTYPE { get; set; }
		public string CUSTOMINFO { get; set; }
		public string DEVSERIAL { get; set; }
		public string ALARMID { get; set; }
		public string ALARMTYPE { get; set; }
		public string CHANNELNAME { get; set; }
	}
}
