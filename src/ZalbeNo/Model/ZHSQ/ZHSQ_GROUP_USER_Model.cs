/*
 * Serializable record pairing USERS_UID with an int GROUP_ID, which reads 0 when unset.
 */
using System;
namespace ZalbeNo.Model.ZHSQ
{
	/// <summary>
	/// ZHSQ_GROUP_USER_Model
	/// </summary>
	[Serializable]
	public partial class ZHSQ_GROUP_USER_Model
	{
		public ZHSQ_GROUP_USER_Model()
		{}
		public string ID { get; set; }
		public string USERS_UID { get; set; }
		public int GROUP_ID { get; set; }
	}
}
