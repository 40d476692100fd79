/*
 * Serializable record of twelve string members with no logic; the constructor leaves each one
 * null.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_RECIPE_PLAN
	/// </summary>
	[Serializable]
	public partial class OA_RECIPE_PLAN
	{
		public OA_RECIPE_PLAN()
		{}
		public string ID { get; set; }
		public string NAME { get; set; }
		public string U_ID { get; set; }
		public string U_NAME { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string EXTEND5 { get; set; }
		public string EXTEND6 { get; set; }
		/// <summary>
		/// STATE is free text, and no allowed values are enforced here.
		/// </summary>
		public string STATE { get; set; }
		public string ORG_ID { get; set; }
	}
}
