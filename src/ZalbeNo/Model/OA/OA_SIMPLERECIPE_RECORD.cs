/*
 * Serializable record of fourteen string members, in PascalCase apart from the upper-case YEAR and
 * WEEK, with no logic.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_SIMPLERECIPE_RECORD
	/// </summary>
	[Serializable]
	public partial class OA_SIMPLERECIPE_RECORD
	{
		public OA_SIMPLERECIPE_RECORD()
		{}
		public string Id { get; set; }
		public string Name { get; set; }
		public string AttachmentURL { get; set; }
		public string CreateBy { get; set; }
		public string Creator { get; set; }
		/// <summary>
		/// Date-times are strings, so no format is enforced.
		/// </summary>
		public string CreateDateTime { get; set; }
		public string OrgId { get; set; }
		public string State { get; set; }
		public string Remarks { get; set; }
		/// <summary>
		/// YEAR and WEEK are strings, so numeric ordering needs parsing.
		/// </summary>
		public string YEAR { get; set; }
		public string WEEK { get; set; }
		public string UpdateBy { get; set; }
		public string Updater { get; set; }
		public string UpdateDateTime { get; set; }
	}
}
