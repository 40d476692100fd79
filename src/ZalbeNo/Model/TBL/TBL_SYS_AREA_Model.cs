/*
 * Six string properties and an empty constructor, marked serializable; no property has a default,
 * so each reads null until assigned.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// TBL_SYS_AREA_Model
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_AREA_Model
	{
		public TBL_SYS_AREA_Model()
		{}
		public string ID { get; set; }
		public string PID { get; set; }
		public string AREA_CODE { get; set; }
		public string AREA_NAME { get; set; }
		/// <summary>
		/// AREA_LEVEL is a string, so it must be parsed before numeric comparison.
		/// </summary>
		public string AREA_LEVEL { get; set; }
		public string AREA_EXTS { get; set; }
	}
}
