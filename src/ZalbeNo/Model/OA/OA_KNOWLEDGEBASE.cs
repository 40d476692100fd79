/*
 * Serializable record of strings plus a nullable decimal RECORDSNUM and two nullable DateTime
 * stamps, with no logic.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_KNOWLEDGEBASE
	/// </summary>
	[Serializable]
	public partial class OA_KNOWLEDGEBASE
	{
		public OA_KNOWLEDGEBASE()
		{}
		public string ID { get; set; }
		/// <summary>
		/// Nullable decimal, so a missing value stays null rather than 0.
		/// </summary>
		public decimal? RECORDSNUM { get; set; }
		public string USERS_UID { get; set; }
		public string USERS_NAME { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		/// <summary>
		/// These are real DateTime? values, unlike the string times in sibling records, so they
		/// need no parsing but may be null.
		/// </summary>
		public DateTime? CREATE_TIME { get; set; }
		public DateTime? UPDATE_TIME { get; set; }
		public string CLS { get; set; }
		public string NTYPE { get; set; }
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
