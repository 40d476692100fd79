/*
 * Serializable record for one ZHSQ_GROUP_INFO_Model entry; GRO_ID is a non-nullable int defaulting
 * to 0, the rest are strings.
 */
using System;
namespace ZalbeNo.Model.ZHSQ
{
	/// <summary>
	/// ZHSQ_GROUP_INFO_Model
	/// </summary>
	[Serializable]
	public partial class ZHSQ_GROUP_INFO_Model
	{
		public ZHSQ_GROUP_INFO_Model()
		{}
		public string ID { get; set; }
		public int GRO_ID { get; set; }
		public string GRO_NAME { get; set; }
		public string GRO_POINTS { get; set; }
		public string GRO_DES { get; set; }
	}
}
