/*
 * Serializable record for one ZHSQ_FOLDER_INFO_Model entry with settable properties.
 */
using System;
namespace ZalbeNo.Model.ZHSQ
{
	/// <summary>
	/// ZHSQ_FOLDER_INFO_Model
	/// </summary>
	[Serializable]
	public partial class ZHSQ_FOLDER_INFO_Model
	{
		public ZHSQ_FOLDER_INFO_Model()
		{}
		public string ID { get; set; }
		/// <summary>
		/// F_CODE and F_ORDER are non-nullable int, so unset they read 0, while F_TIME is plain
		/// text.
		/// </summary>
		public int F_CODE { get; set; }
		public string F_NAME { get; set; }
		public string F_FID { get; set; }
		public string ORG_ID { get; set; }
		public string F_DES { get; set; }
		public string USER_CODE { get; set; }
		public string F_TIME { get; set; }
		public int F_ORDER { get; set; }
	}
}
