/*
 * Serializable holder with no behavior, mostly strings plus a few nullable numbers. Pairs such as
 * ORG_ID with ORG_NAME, DEPT_ID with DEPT_NAME, and POL with POL_NAME are separate values: setting
 * one never updates the other, so callers must keep them consistent.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// TBL_SYS_EMP_Model
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_EMP_Model
	{
		public TBL_SYS_EMP_Model()
		{}
		public string ID { get; set; }
		public string USERS_UID { get; set; }
		public string EMP_NAME { get; set; }
		public string EMP_NUM { get; set; }
		public string EMP_SEX { get; set; }
		public string BLOOD_TYPE { get; set; }
		public string ORG_ID { get; set; }
		public string DEPT_ID { get; set; }
		public string EMP_EMAIL { get; set; }
		public string EMP_MOBILE { get; set; }
		public string IDNUMBER { get; set; }
		public string FIRE_PRO { get; set; }
		public string CERT { get; set; }
		public string NATION { get; set; }
		public string FACE { get; set; }
		public string MAR { get; set; }
		/// <summary>
		/// IS_WORK, IS_DEL, IS_LEADER, IS_ACCESS and IS_ADMIN are strings, not bools, so any text,
		/// including empty or null, is accepted.
		/// </summary>
		public string IS_WORK { get; set; }
		public string PROF { get; set; }
		public string POL { get; set; }
		public string IS_DEL { get; set; }
		public string PHOTO { get; set; }
		public string IS_LEADER { get; set; }
		public string ENLISTED_TIME { get; set; }
		public string IS_ACCESS { get; set; }
		public string IS_SUBCAMPVIDEO { get; set; }
		/// <summary>
		/// DURING_ACCESS_PERIOD and DURING_ACCESS_PERIOD2 are strings, and no parsing or range
		/// check is done on them here.
		/// </summary>
		public string DURING_ACCESS_PERIOD { get; set; }
		public string DURING_ACCESS_PERIOD2 { get; set; }
		/// <summary>
		/// ACCESSALLOWEDMODE is int?, so null stays distinct from 0, and a fresh instance holds
		/// null.
		/// </summary>
		public int? ACCESSALLOWEDMODE { get; set; }
		public string ISDRIVER { get; set; }
		public string FILENUM { get; set; }
		public string PERMISSIONNUM { get; set; }
		public string FIRSTCARD { get; set; }
		public string EFFECTIVETIME { get; set; }
		public string PERMITTEDORGAN { get; set; }
		/// <summary>
		/// BIRTHDAY, like ENLISTED_TIME, is a string rather than a DateTime, so no date validation
		/// happens on assignment.
		/// </summary>
		public string BIRTHDAY { get; set; }
		public string FAMILYADDR { get; set; }
		/// <summary>
		/// ALL_ANNUAL_LEAVE and AVAILABLE_ANNUAL_LEAVE are decimal?, so fractional values such as
		/// 0.5 can be held, and nothing here keeps the second from exceeding the first.
		/// </summary>
		public decimal? ALL_ANNUAL_LEAVE { get; set; }
		public decimal? AVAILABLE_ANNUAL_LEAVE { get; set; }
		public string CID { get; set; }
		public string OPENID { get; set; }
		public string TAGS { get; set; }
		public string TAGS_BAK { get; set; }
		public string POSTS { get; set; }
		public string IS_ADMIN { get; set; }
		public string ORG_NAME { get; set; }
		public string DEPT_NAME { get; set; }
		public string POL_NAME { get; set; }
		public string IS_WORK_NAME { get; set; }
		public string NATION_NAME { get; set; }
		public string FACE_NAME { get; set; }
		public string CERT_NAME { get; set; }
		public string MAR_NAME { get; set; }
		public string PROF_NAME { get; set; }
	}
}
