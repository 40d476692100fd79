/*
 * Serializable pair of string properties, MOD_CODE and MOD_NAME, with no behavior.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// TBL_SYS_DICMOD_Model
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_DICMOD_Model
	{
		public TBL_SYS_DICMOD_Model()
		{}
		public string MOD_CODE { get; set; }
		public string MOD_NAME { get; set; }
	}
}
