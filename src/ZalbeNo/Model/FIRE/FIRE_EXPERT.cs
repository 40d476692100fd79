/*
 * Holds one record as string auto-properties with no logic; FIELD and FIELD_NAME are separate
 * strings that the class does not keep in step.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_EXPERT
	/// </summary>
	[Serializable]
	public partial class FIRE_EXPERT
	{
		public FIRE_EXPERT()
		{}
		public string ID { get; set; }
		public string NAME { get; set; }
		public string FIELD { get; set; }
		public string PROF { get; set; }
		public string UNIT_NAME { get; set; }
		public string UNIT_ADDR { get; set; }
		public string M_PHONE { get; set; }
		public string F_PHONE { get; set; }
		public string ORG_ID { get; set; }
		public string A_PER { get; set; }
		public string A_TIME { get; set; }
		public string U_PER { get; set; }
		public string U_TIME { get; set; }
		public string PHOTO { get; set; }
		public string FIELD_NAME { get; set; }
		public string EXTENDCODE1 { get; set; }
		/// <summary>
		/// The only member here not in upper case with underscores, so name-based mapping has to
		/// use this exact spelling.
		/// </summary>
		public string BelongToAreaName { get; set; }
		public string CATEGORY { get; set; }
	}
}
