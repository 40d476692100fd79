/*
 * Serializable record of strings, a nullable decimal RECORDSNUM and four nullable DateTime
 * members, with no logic.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_NOTICE
	/// </summary>
	[Serializable]
	public partial class OA_NOTICE
	{
		public OA_NOTICE()
		{}
		public string ID { get; set; }
		public decimal? RECORDSNUM { get; set; }
		public string USERS_UID { get; set; }
		public string USERS_NAME { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		/// <summary>
		/// CREATE_TIME and UPDATE_TIME are not set automatically; they stay null until assigned.
		/// </summary>
		public DateTime? CREATE_TIME { get; set; }
		public DateTime? UPDATE_TIME { get; set; }
		/// <summary>
		/// ARTST_TIME and ARTEN_TIME are independent, and the class does not check that one comes
		/// before the other.
		/// </summary>
		public DateTime? ARTST_TIME { get; set; }
		public DateTime? ARTEN_TIME { get; set; }
		public string ART_IS { get; set; }
		/// <summary>
		/// ART_ORGS is one string, so any list it holds must be split by the reader.
		/// </summary>
		public string ART_ORGS { get; set; }
		public string CLS { get; set; }
		public string ART_TITLE { get; set; }
		public string ART_COME { get; set; }
		public string ART_PIC { get; set; }
		public string ART_SHORT { get; set; }
		public string ART_CONT { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string EXTEND5 { get; set; }
	}
}
