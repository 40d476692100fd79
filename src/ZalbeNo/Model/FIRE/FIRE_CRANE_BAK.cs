/*
 * Carries a smaller set of FIRE_CRANE-style fields with no logic; every member is a string, so
 * null and empty values pass through unchecked.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_CRANE_BAK
	/// </summary>
	[Serializable]
	public partial class FIRE_CRANE_BAK
	{
		public FIRE_CRANE_BAK()
		{}
		public string ID { get; set; }
		public string CRA_NO { get; set; }
		public string ADDR { get; set; }
		public string ORG_ID { get; set; }
		public string CITY { get; set; }
		public string STATE { get; set; }
		public string IS_COM { get; set; }
		/// <summary>
		/// Named IS_ARP, unlike IS_ANT in FIRE_CRANE, so copying between the two classes by name
		/// will not match it.
		/// </summary>
		public string IS_ARP { get; set; }
		public string IS_LEAK { get; set; }
		public string POINT { get; set; }
		public string FOUND_DATE { get; set; }
		public string FOUND_UNIT { get; set; }
		public string FOUND_STATE { get; set; }
		public string REMARKS { get; set; }
		public string ORG_NAME { get; set; }
		public string CITY_NAME { get; set; }
	}
}
