/*
 * Serializable record for one ZHSQ_WARN_HANDLE_Model entry, with settable properties and no
 * behaviour.
 */
using System;
namespace ZalbeNo.Model.ZHSQ
{
	/// <summary>
	/// ZHSQ_WARN_HANDLE_Model
	/// </summary>
	[Serializable]
	public partial class ZHSQ_WARN_HANDLE_Model
	{
		public ZHSQ_WARN_HANDLE_Model()
		{}
		public string ID { get; set; }
		public string RECORD_ID { get; set; }
		public string HANDLE_STATE { get; set; }
		/// <summary>
		/// HANDLE_TIME is non-nullable DateTime, defaulting to DateTime.MinValue; HANDLE_TIMES is a
		/// separate string.
		/// </summary>
		public DateTime HANDLE_TIME { get; set; }
		public string HANDLE_DES { get; set; }
		public string HANDLE_USERS { get; set; }
		public string HANDLE_PICS { get; set; }
		public string HANDLE_TIMES { get; set; }
	}
}
