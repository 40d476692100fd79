/*
 * Serializable record of strings plus a nullable decimal FRACTION, with no logic or validation.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_PERFORMANCE_RECORD
	/// </summary>
	[Serializable]
	public partial class OA_PERFORMANCE_RECORD
	{
		public OA_PERFORMANCE_RECORD()
		{}
		public string ID { get; set; }
		/// <summary>
		/// TIME and CREATIONTIME are both strings with no enforced format.
		/// </summary>
		public string TIME { get; set; }
		public string USERUID { get; set; }
		public string USERNAME { get; set; }
		/// <summary>
		/// Nullable, so unset values stay null rather than reading as 0.
		/// </summary>
		public decimal? FRACTION { get; set; }
		public string L_REASON { get; set; }
		public string STATE { get; set; }
		public string TITLE { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string CREATIONTIME { get; set; }
		public string DEPT_ID { get; set; }
		public string DEPT_NAME { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string EXTEND5 { get; set; }
		public string EXTEND6 { get; set; }
		/// <summary>
		/// TYPE is free text, and this class does not restrict it to a fixed set.
		/// </summary>
		public string TYPE { get; set; }
	}
}
