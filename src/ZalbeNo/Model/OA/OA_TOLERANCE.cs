/*
 * Serializable record of twenty-two string members with no logic or validation.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_TOLERANCE
	/// </summary>
	[Serializable]
	public partial class OA_TOLERANCE
	{
		public OA_TOLERANCE()
		{}
		public string ID { get; set; }
		public string PPL_ID { get; set; }
		public string PPL_NAME { get; set; }
		public string L_TYPE { get; set; }
		/// <summary>
		/// S_TIME and E_TIME are independent strings, and no ordering between them is checked.
		/// </summary>
		public string S_TIME { get; set; }
		public string E_TIME { get; set; }
		public string L_OUT { get; set; }
		public string ACC_PPL { get; set; }
		public string REP_PPL { get; set; }
		public string L_REASON { get; set; }
		public string PHOTO { get; set; }
		public string STATE { get; set; }
		/// <summary>
		/// L_NUM is a string, so arithmetic on it needs parsing first.
		/// </summary>
		public string L_NUM { get; set; }
		public string TITLE { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string CAR_NUM { get; set; }
		/// <summary>
		/// IS_RETURN is a string flag, so its true and false spellings are set by the code that
		/// writes it.
		/// </summary>
		public string IS_RETURN { get; set; }
		public string DIC_TEXT { get; set; }
		public string ORG_NAME { get; set; }
	}
}
