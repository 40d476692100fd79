/*
 * Serializable record of strings plus a nullable decimal SORT, with no logic.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// OA_ALREADYPROCESSED
	/// </summary>
	[Serializable]
	public partial class OA_ALREADYPROCESSED
	{
		public OA_ALREADYPROCESSED()
		{}
		public string ID { get; set; }
		public string TASK_ID { get; set; }
		public string TASK_TYPE { get; set; }
		public string PPL_ID { get; set; }
		public string PPL_NAME { get; set; }
		/// <summary>
		/// R_TIME and A_TIME are strings with no enforced format or order.
		/// </summary>
		public string R_TIME { get; set; }
		/// <summary>
		/// Null when unset, which is distinct from 0.
		/// </summary>
		public decimal? SORT { get; set; }
		public string STATE { get; set; }
		public string A_TIME { get; set; }
		public string A_OPINION { get; set; }
		public string APPLE_ID { get; set; }
		public string APPLE_NAME { get; set; }
	}
}
