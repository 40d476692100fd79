/*
 * Serializable pair of string properties, ID and ISAPPLY; ISAPPLY accepts any text.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// TBL_SYS_CAR
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_CAR
	{
		public TBL_SYS_CAR()
		{}
		public string ID { get; set; }
		public string ISAPPLY { get; set; }
	}
}
