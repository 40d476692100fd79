/*
 * Holds one record as string auto-properties with no logic; TASK_ID, SPOT_ID and USERS_UID are
 * free strings, so nothing here checks them against FIRE_PATROL_TASK, FIRE_PATROL_SPOT or any user
 * record.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// FIRE_PATROL_TRAJECTORY
	/// </summary>
	[Serializable]
	public partial class FIRE_PATROL_TRAJECTORY
	{
		public FIRE_PATROL_TRAJECTORY()
		{}
		public string ID { get; set; }
		public string ORG_ID { get; set; }
		public string CITY { get; set; }
		public string TASK_ID { get; set; }
		public string USERS_UID { get; set; }
		public string USERS_NAME { get; set; }
		public string SPOT_ID { get; set; }
		public string SPOT_NAME { get; set; }
		public string POINT { get; set; }
		public string ADDR { get; set; }
		/// <summary>
		/// Text, so sorting records by it depends on the string format callers use.
		/// </summary>
		public string TIME { get; set; }
		public string RFID { get; set; }
		public string PERSON_NAME { get; set; }
		public string STATE { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string PHOTO { get; set; }
	}
}
