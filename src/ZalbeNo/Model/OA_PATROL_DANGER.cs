/*
 * Serializable record of twenty-four string members with no logic; the A_ and U_ prefixes mark two
 * separate groups of EMP, TIME, PHOTO and DES fields.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// OA_PATROL_DANGER
	/// </summary>
	[Serializable]
	public partial class OA_PATROL_DANGER
	{
		public OA_PATROL_DANGER()
		{}
		public string ID { get; set; }
		public string ORG_ID { get; set; }
		public string TYPE { get; set; }
		public string TASK_ID { get; set; }
		public string TASK_NAME { get; set; }
		public string A_EMP_ID { get; set; }
		public string A_EMP_NAME { get; set; }
		public string SPOT_ID { get; set; }
		public string POINT { get; set; }
		public string ADDR { get; set; }
		/// <summary>
		/// A_TIME and U_TIME are strings, and no format or ordering between them is enforced.
		/// </summary>
		public string A_TIME { get; set; }
		public string A_PHOTO { get; set; }
		public string A_DES { get; set; }
		/// <summary>
		/// STATE is free text, and the class does not change it when the U_ fields are filled.
		/// </summary>
		public string STATE { get; set; }
		public string U_EMP_ID { get; set; }
		public string U_EMP_NAME { get; set; }
		public string U_DES { get; set; }
		public string U_PHOTO { get; set; }
		public string U_TIME { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string ORG_NAME { get; set; }
	}
}
