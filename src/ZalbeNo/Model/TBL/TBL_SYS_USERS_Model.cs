/*
 * All properties of this serializable holder are strings with no behavior, so flag-like values
 * such as USERS_STATE, IS_THIS and IS_SUPER accept any text.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// 系统用户
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_USERS_Model
	{
		public TBL_SYS_USERS_Model()
		{}
		public string ID { get; set; }
		public string USERS_UID { get; set; }
		public string USERS_PWD { get; set; }
		public string USERS_NAME { get; set; }
		public string USERS_WEEK { get; set; }
		/// <summary>
		/// USERS_WEEK and USERS_TIME are strings, and no format is enforced on them here.
		/// </summary>
		public string USERS_TIME { get; set; }
		public string USERS_STATE { get; set; }
		public string USERS_EMAIL { get; set; }
		public string USERS_MOBILE { get; set; }
		public string ORG_ID { get; set; }
		public string EMP_ID { get; set; }
		public string IS_THIS { get; set; }
		public string IS_SUPER { get; set; }
	}
}
