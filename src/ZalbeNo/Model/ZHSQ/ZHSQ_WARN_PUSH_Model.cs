/*
 * Serializable record for one ZHSQ_WARN_PUSH_Model entry; PUSH_TIME is non-nullable DateTime, so
 * unset it reads DateTime.MinValue.
 */
using System;
namespace ZalbeNo.Model.ZHSQ
{
	/// <summary>
	/// ZHSQ_WARN_PUSH_Model
	/// </summary>
	[Serializable]
	public partial class ZHSQ_WARN_PUSH_Model
	{
		public ZHSQ_WARN_PUSH_Model()
		{}
		public string ID { get; set; }
		public string RECORD_ID { get; set; }
		public DateTime PUSH_TIME { get; set; }
		public string USERS_UID { get; set; }
		public string PUSH_PHONE { get; set; }
	}
}
