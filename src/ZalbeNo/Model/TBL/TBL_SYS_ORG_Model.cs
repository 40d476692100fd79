/*
 * Serializable holder of eleven string properties and an empty constructor; all of them start null
 * and none is validated.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// TBL_SYS_ORG_Model
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_ORG_Model
	{
		public TBL_SYS_ORG_Model()
		{}
		public string ID { get; set; }
		public string PID { get; set; }
		/// <summary>
		/// AREA_ID and AREA_IDS are independent strings; setting one leaves the other untouched.
		/// </summary>
		public string AREA_ID { get; set; }
		public string AREA_IDS { get; set; }
		public string ORG_TYPE { get; set; }
		public string ORG_CODE { get; set; }
		public string ORG_NAME { get; set; }
		public string ORG_ADDR { get; set; }
		public string ORG_PERSON { get; set; }
		public string ORG_TEL { get; set; }
		public string IS_DEL { get; set; }
	}
}
