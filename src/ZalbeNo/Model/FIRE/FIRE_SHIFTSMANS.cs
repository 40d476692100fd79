/*
 * Holds one record of six string auto-properties with no behaviour; every member starts null.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_SHIFTSMANS
	/// </summary>
	[Serializable]
	public partial class FIRE_SHIFTSMANS
	{
		public FIRE_SHIFTSMANS()
		{}
		public string ID { get; set; }
		public string USERS_UID { get; set; }
		public string EMP_NAME { get; set; }
		public string ORG_ID { get; set; }
		public string DEPT_ID { get; set; }
		public string EMP_MOBILE { get; set; }
	}
}
