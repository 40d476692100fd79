/*
 * Holds one FIRE_ANNOUNCEMENT row as auto-properties, mostly strings including the time fields,
 * with PRIORITY the only nullable decimal. The class is partial and marked [Serializable], and its
 * empty constructor leaves every property null.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_ANNOUNCEMENT
	/// </summary>
	[Serializable]
	public partial class FIRE_ANNOUNCEMENT
	{
		public FIRE_ANNOUNCEMENT()
		{}
		public string ID { get; set; }
		public string ORG_ID { get; set; }
		public string TYPE { get; set; }
		public string TITLE { get; set; }
		public string CONTENT { get; set; }
		/// <summary>
		/// RELEASE_TIME, REVOKE_TIME, DEL_TIME, A_TIME and U_TIME are strings, so the type enforces
		/// no date format.
		/// </summary>
		public string RELEASE_TIME { get; set; }
		public string RELEASE_ID { get; set; }
		public string RELEASE_NAME { get; set; }
		public string RECEIVE_ID { get; set; }
		public string RECEIVE_NAME { get; set; }
		public string DEPT_ID { get; set; }
		public string DEPT_NAME { get; set; }
		public string IS_VISIBLE { get; set; }
		public string IS_REVOKE { get; set; }
		public string REVOKE_TIME { get; set; }
		public string IS_DEL { get; set; }
		public string DEL_TIME { get; set; }
		/// <summary>
		/// PRIORITY is decimal?, so a missing value reads as null rather than 0.
		/// </summary>
		public decimal? PRIORITY { get; set; }
		public string STATE { get; set; }
		public string A_PER { get; set; }
		public string A_TIME { get; set; }
		public string U_PER { get; set; }
		public string U_TIME { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string EXTENDCODE5 { get; set; }
	}
}
