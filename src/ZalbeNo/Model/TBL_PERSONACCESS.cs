/*
 * Serializable holder with no behavior, with the same properties and types as TBL_DoorAttendance
 * plus CAMERA_NAME: strings, one DateTime? and two byte arrays, all null until set.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// TBL_PERSONACCESS
	/// </summary>
	[Serializable]
	public partial class TBL_PERSONACCESS
	{
		public TBL_PERSONACCESS()
		{}
		public string ID { get; set; }
		public string NAME { get; set; }
		public string EMPID { get; set; }
		public string SEX { get; set; }
		public string PROF { get; set; }
		/// <summary>
		/// START_TIMESTAMP and START_TIME are stored separately and are never synchronized here.
		/// </summary>
		public string START_TIMESTAMP { get; set; }
		public DateTime? START_TIME { get; set; }
		/// <summary>
		/// CAMERA_NAME is kept beside CAMERA_ID as its own value, so changing one leaves the other
		/// as it was.
		/// </summary>
		public string CAMERA_ID { get; set; }
		public string CAMERA_NAME { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string INOROUT { get; set; }
		public string ADDR { get; set; }
		public byte[] PICTURE { get; set; }
		public byte[] CLOSEUP_PIC { get; set; }
		public string PICTURE_URL { get; set; }
		public string CLOSEUP_PIC_URL { get; set; }
		public string LIBRARYID { get; set; }
		public string LEAVE_ID { get; set; }
		public string ISOUT { get; set; }
		public string IFCONSISTENT { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
	}
}
