/*
 * Serializable record of twenty-two string members with no logic.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// OA_LEAVE
	/// </summary>
	[Serializable]
	public partial class OA_LEAVE
	{
		public OA_LEAVE()
		{}
		public string ID { get; set; }
		public string PPL_ID { get; set; }
		public string PPL_NAME { get; set; }
		public string L_TYPE { get; set; }
		/// <summary>
		/// S_TIME and E_TIME are independent strings, and nothing checks their order or format.
		/// </summary>
		public string S_TIME { get; set; }
		public string E_TIME { get; set; }
		public string L_OUT { get; set; }
		public string ACC_PPL { get; set; }
		public string REP_PPL { get; set; }
		/// <summary>
		/// L_NUM is text, so arithmetic on it needs parsing first.
		/// </summary>
		public string L_NUM { get; set; }
		public string L_REASON { get; set; }
		public string STATE { get; set; }
		public string IS_RETURN { get; set; }
		public string TITLE { get; set; }
		/// <summary>
		/// The numbered extension fields start at EXTEND2, and a bare EXTEND follows below; these
		/// are independent slots.
		/// </summary>
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string EXTEND5 { get; set; }
		public string PHOTO { get; set; }
		public string EXTEND { get; set; }
		public string DIC_TEXT { get; set; }
		public string ORG_NAME { get; set; }
	}
}
