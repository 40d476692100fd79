/*
 * A plain data holder for one user record: twenty-five string properties and one integer, with no
 * member that computes, checks or derives a value.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// 登录用户
	/// </summary>
	[Serializable]
	public partial class LoginUserModel
	{
		public LoginUserModel()
		{}
		public string EmpId { get; set; }
		public string UserCode { get; set; }
		public string USERS_NAME { get; set; }
		public string USERS_MOBILE { get; set; }
		/// <summary>
		/// The lower-case state sits beside PascalCase and upper-snake names, so any case-sensitive
		/// binding by name must use each spelling exactly as written.
		/// </summary>
		public string state { get; set; }
		public string OrgID { get; set; }
		public string DeptID { get; set; }
		public string IS_THIS { get; set; }
		public string IS_SUPER { get; set; }
		public string OrgName { get; set; }
		public string DeptName { get; set; }
		public string CityCode { get; set; }
		public string OrgCityType { get; set; }
		public string IS_UPD_ORG { get; set; }
		public string IS_ADD_EMP { get; set; }
		public string IS_SYNC_ICC { get; set; }
		public string IS_CAMER_PARAM { get; set; }
		public string IS_MANAGE_CADRE { get; set; }
		public string AdminLevel { get; set; }
		public string EmpSex { get; set; }
		public string Birthday { get; set; }
		public string Cid { get; set; }
		public string OpenId { get; set; }
		public string Pid { get; set; }
		public string IsAdmin { get; set; }
		/// <summary>
		/// An int, so an unset value reads as 0 and cannot be told apart from a real count of zero.
		/// </summary>
		public int SubOrgCount { get; set; }
	}
}
