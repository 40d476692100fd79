/*
 * Six string properties and an empty constructor; ROLE_SYS is a string, so any value is accepted.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// 角色
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_ROLE_Model
	{
		public TBL_SYS_ROLE_Model()
		{}
		public string ID { get; set; }
		public string APP_ID { get; set; }
		public string ROLE_NAME { get; set; }
		public string ROLE_DES { get; set; }
		public string ROLE_SYS { get; set; }
		public string ORG_ID { get; set; }
	}
}
