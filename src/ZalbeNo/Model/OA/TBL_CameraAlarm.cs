/*
 * Serializable record of eleven string members with no logic.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// TBL_CameraAlarm
	/// </summary>
	[Serializable]
	public partial class TBL_CameraAlarm
	{
		public TBL_CameraAlarm()
		{}
		public string ID { get; set; }
		/// <summary>
		/// ALARMPIC and ALARMPIC1 are strings rather than bytes, and they are set independently.
		/// </summary>
		public string ALARMPIC { get; set; }
		public string ALARMPIC1 { get; set; }
		public string NODECODE { get; set; }
		public string DEVICECODE { get; set; }
		public string ORGNAME { get; set; }
		public string DEVICENAME { get; set; }
		public string MSGINFO { get; set; }
		/// <summary>
		/// CREATETIME is text with no enforced format.
		/// </summary>
		public string CREATETIME { get; set; }
		public string ALARMTYPE { get; set; }
		public string ORG_ID { get; set; }
	}
}
