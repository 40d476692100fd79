/*
 * Holds one record as string auto-properties with no logic; it has every FIRE_PATROL_PLAN member
 * except CYCLE and WORK_DAY, with matching names and types, and adds PLAN_ID and PERSON_NAME.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// FIRE_PATROL_TASK
	/// </summary>
	[Serializable]
	public partial class FIRE_PATROL_TASK
	{
		public FIRE_PATROL_TASK()
		{}
		public string ID { get; set; }
		public string ORG_ID { get; set; }
		public string CITY { get; set; }
		/// <summary>
		/// A string, with no check here that it matches any FIRE_PATROL_PLAN.ID.
		/// </summary>
		public string PLAN_ID { get; set; }
		public string NAME { get; set; }
		public string USERS_UID { get; set; }
		public string USERS_NAME { get; set; }
		public string SPOTS { get; set; }
		public string SPOT_IDS { get; set; }
		public string SPOT_NAMES { get; set; }
		public string S_TIME { get; set; }
		public string E_TIME { get; set; }
		public string STATE { get; set; }
		public string PERSON_NAME { get; set; }
		public string A_PER { get; set; }
		public string A_TIME { get; set; }
		public string U_PER { get; set; }
		public string U_TIME { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string ORG_NAME { get; set; }
		public string CITY_NAME { get; set; }
	}
}
