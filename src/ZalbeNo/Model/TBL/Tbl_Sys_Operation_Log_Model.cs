/*
 * Every property is a string, so values named for headers, URL parts, form data and post
 * parameters are held as already-flattened text. The class does no encoding, trimming or length
 * checking, and each property reads null until set.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// Tbl_Sys_Operation_Log_Model
	/// </summary>
	[Serializable]
	public partial class Tbl_Sys_Operation_Log_Model
	{
		public Tbl_Sys_Operation_Log_Model()
		{}
		public string Client_IP { get; set; }
		public string Browser { get; set; }
		public string Browser_VerSion { get; set; }
		public string Browser_Type { get; set; }
		public string System_Type { get; set; }
		public string Browser_System_Str { get; set; }
		public string Client_Name { get; set; }
		/// <summary>
		/// Headers_Str and Headers_Str1 are separate strings; nothing here splits a value between
		/// them or limits the length of either.
		/// </summary>
		public string Headers_Str { get; set; }
		public string Headers_Str1 { get; set; }
		public string Url_Str { get; set; }
		public string Url_Parameter { get; set; }
		public string Url_Form { get; set; }
		public string Info_Type { get; set; }
		public string Info_Name { get; set; }
		public string User_Uid { get; set; }
		public string Info_Msg { get; set; }
		public string Org_ID { get; set; }
		public string Org_Name { get; set; }
		public string User_Name { get; set; }
		public string UserMobile { get; set; }
		/// <summary>
		/// roles is a single string, and the class does not define how several entries would be
		/// joined within it.
		/// </summary>
		public string roles { get; set; }
		public string Action_Str { get; set; }
		public string Post_Parameter { get; set; }
		public string UUID_Str { get; set; }
	}
}
