/*
 * Serializable record for one ZHSQ_WARN_RECORD_Model entry, with settable properties and no
 * behaviour.
 */
using System;
namespace ZalbeNo.Model.ZHSQ
{
	/// <summary>
	/// ZHSQ_WARN_RECORD_Model
	/// </summary>
	[Serializable]
	public partial class ZHSQ_WARN_RECORD_Model
	{
		public ZHSQ_WARN_RECORD_Model()
		{}
		public string ID { get; set; }
		public string DEV_ID { get; set; }
		public string DEV_CODE { get; set; }
		public DateTime RECORD_TIME { get; set; }
		public string RECORD_STATE { get; set; }
		public string WARN_VAL { get; set; }
		public string WARN_TYPE { get; set; }
		/// <summary>
		/// MAXVALUE, MINVALUE and WARN_VAL are strings, so comparing them numerically needs parsing
		/// by the caller.
		/// </summary>
		public string MAXVALUE { get; set; }
		public string MINVALUE { get; set; }
		public string ALARMCONTENT { get; set; }
	}
}
