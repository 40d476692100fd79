/*
 * Serializable record for one ZHSQ_DEVICE_INFO_Model entry, with settable properties and no
 * behaviour.
 */
using System;
namespace ZalbeNo.Model.ZHSQ
{
	/// <summary>
	/// ZHSQ_DEVICE_INFO_Model
	/// </summary>
	[Serializable]
	public partial class ZHSQ_DEVICE_INFO_Model
	{
		public ZHSQ_DEVICE_INFO_Model()
		{}
		public string ID { get; set; }
		public string DEV_CODE { get; set; }
		public string DEV_NAME { get; set; }
		/// <summary>
		/// GROUP_ID is int?, so null rather than 0 marks an unset value; CPY_ID and FOLDER_ID, by
		/// contrast, are strings.
		/// </summary>
		public int? GROUP_ID { get; set; }
		public string DEV_CLASS { get; set; }
		public string DEV_LOC { get; set; }
		public string DEV_FACTORY { get; set; }
		public string DEV_MODEL { get; set; }
		public string DEV_ADDR { get; set; }
		/// <summary>
		/// DEV_TIME is DateTime? and reads null when unset.
		/// </summary>
		public DateTime? DEV_TIME { get; set; }
		public string CPY_ID { get; set; }
		public string DEV_LXR { get; set; }
		public string DEV_LXRTEL { get; set; }
		public string DEV_HY { get; set; }
		public string DEV_STATE { get; set; }
		public string ORG_CODE { get; set; }
		public string FOLDER_ID { get; set; }
	}
}
