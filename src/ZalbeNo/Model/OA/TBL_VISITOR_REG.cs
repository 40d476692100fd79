/*
 * Serializable record of forty-four members, all strings except the nullable decimal ABOUTTIME,
 * with no logic or validation.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// TBL_VISITOR_REG
	/// </summary>
	[Serializable]
	public partial class TBL_VISITOR_REG
	{
		public TBL_VISITOR_REG()
		{}
		public string ID { get; set; }
		public string NAME { get; set; }
		public string VED_MAN { get; set; }
		public string VED_ID { get; set; }
		public string REASON { get; set; }
		public string VISIN_ID { get; set; }
		public string VISIN_NAME { get; set; }
		/// <summary>
		/// Nullable decimal, so an unset value stays null and differs from 0.
		/// </summary>
		public decimal? ABOUTTIME { get; set; }
		/// <summary>
		/// REGISTERTIME, APPROVALTIME and LEAVETIME are strings, and no format or ordering among
		/// them is enforced.
		/// </summary>
		public string REGISTERTIME { get; set; }
		public string STATE { get; set; }
		public string APPROVALTIME { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string ORG_ID { get; set; }
		public string IDNUMBER { get; set; }
		public string SEX { get; set; }
		public string BIRTHDAY { get; set; }
		public string NATION { get; set; }
		public string ADDRESS { get; set; }
		public string SIGNOFFICE { get; set; }
		public string LEGALDATE { get; set; }
		public string DEVICENUMBER { get; set; }
		public string DEVICENAME { get; set; }
		public string HOSTDEPTID { get; set; }
		public string HOSTDEPT { get; set; }
		public string PHONE { get; set; }
		/// <summary>
		/// PEOPLENUM and ENTOURAGENUM are strings, so counting or summing them needs parsing first.
		/// </summary>
		public string PEOPLENUM { get; set; }
		public string CARID { get; set; }
		public string BELONGINGS { get; set; }
		public string IMAGEPATH { get; set; }
		public string SIMILARDEGREE { get; set; }
		public string REASONID { get; set; }
		public string FEEDBACKINFO { get; set; }
		/// <summary>
		/// MASTERVISITORUUID is a plain string, and nothing here checks that it names another
		/// record.
		/// </summary>
		public string MASTERVISITORUUID { get; set; }
		public string ENTOURAGENUM { get; set; }
		public string LEAVETIME { get; set; }
		public string COMPANY { get; set; }
		public string IMAGEID { get; set; }
		public string REMARK { get; set; }
		/// <summary>
		/// VISITORRIGHTLIST is one string, so any list it holds must be split by the reader.
		/// </summary>
		public string VISITORRIGHTLIST { get; set; }
		public string FIRESHIFTMAN { get; set; }
		public string ORG_NAME { get; set; }
	}
}
