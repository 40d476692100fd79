/*
 * Serializable pair of string properties, CODE_S and NAME_S, both null until set.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// TBL_SYS_AREA_PID_Model
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_AREA_PID_Model
	{
		public TBL_SYS_AREA_PID_Model()
		{}
		public string CODE_S { get; set; }
		public string NAME_S { get; set; }
	}
}
