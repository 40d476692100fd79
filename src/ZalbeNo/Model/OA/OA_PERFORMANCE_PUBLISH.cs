/*
 * Serializable record of strings plus a nullable decimal FRACTION, with no logic.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_PERFORMANCE_PUBLISH
	/// </summary>
	[Serializable]
	public partial class OA_PERFORMANCE_PUBLISH
	{
		public OA_PERFORMANCE_PUBLISH()
		{}
		public string ID { get; set; }
		public string USERUID { get; set; }
		public string USERNAME { get; set; }
		public string STATE { get; set; }
		/// <summary>
		/// Nullable, so an unset value stays null and is distinct from 0.
		/// </summary>
		public decimal? FRACTION { get; set; }
		public string REPORT_TIME { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string EXTENDONE { get; set; }
		public string EXTENDTWO { get; set; }
		public string EXTENDTHREE { get; set; }
		public string EXTENDFOUR { get; set; }
		public string EXTENDFIVE { get; set; }
		/// <summary>
		/// APPEAL_DAYS is a string, so arithmetic on it needs parsing first.
		/// </summary>
		public string APPEAL_DAYS { get; set; }
		public string TITLE { get; set; }
		public string PUBLISH_UID { get; set; }
		public string PUBLISH_NAME { get; set; }
		/// <summary>
		/// PID is a plain string, and nothing here links it to another record.
		/// </summary>
		public string PID { get; set; }
	}
}
