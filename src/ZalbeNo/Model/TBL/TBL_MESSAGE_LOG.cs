/*
 * Property bag in which every value is a string, including the time-named SENDTIME and OPENTIME;
 * there is no logic, so callers format and parse values themselves.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// TBL_MESSAGE_LOG
	/// </summary>
	[Serializable]
	public partial class TBL_MESSAGE_LOG
	{
		public TBL_MESSAGE_LOG()
		{}
		public string ID { get; set; }
		public string TITLE { get; set; }
		public string CONTENT { get; set; }
		public string SENDID { get; set; }
		public string SENDNAME { get; set; }
		/// <summary>
		/// Because SENDTIME and OPENTIME are strings they compare lexically, so their order matches
		/// time order only if callers write them in one fixed-width, most-significant-first format.
		/// </summary>
		public string SENDTIME { get; set; }
		public string TYPE { get; set; }
		public string URL { get; set; }
		public string PARAM { get; set; }
		public string RECEIVEID { get; set; }
		public string RECEIVENAME { get; set; }
		public string OPENTIME { get; set; }
		/// <summary>
		/// STATE and IS_CAMP are free strings, and no set of allowed values is enforced here.
		/// </summary>
		public string STATE { get; set; }
		public string ORG_ID { get; set; }
		public string PARTY_ORG_ID { get; set; }
		public string IS_CAMP { get; set; }
		public string METTING_ID { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string EXTENDCODE5 { get; set; }
		public string EXTENDCODE6 { get; set; }
	}
}
