/*
 * Holds one record as string auto-properties with no logic, in ZalbeNo.Model rather than
 * ZalbeNo.Model.FIRE; USERS_UID and EMP_ID are separate strings with no link the class checks.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// FIRE_PATROL_INSPECTOR
	/// </summary>
	[Serializable]
	public partial class FIRE_PATROL_INSPECTOR
	{
		public FIRE_PATROL_INSPECTOR()
		{}
		public string ID { get; set; }
		public string NAME { get; set; }
		public string TYPE { get; set; }
		public string USERS_UID { get; set; }
		public string EMP_ID { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string CITY { get; set; }
		public string CITY_NAME { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string PHONE { get; set; }
		public string UNIT_NAME { get; set; }
		public string REMARKS { get; set; }
	}
}
