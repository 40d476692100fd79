/*
 * Serializable holder of six string properties with no behavior; each is null until a caller sets
 * it.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// 应用
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_APP_Model
	{
		public TBL_SYS_APP_Model()
		{}
		public string ID { get; set; }
		public string APP_CODE { get; set; }
		public string APP_NAME { get; set; }
		public string APP_URL { get; set; }
		public string APP_DES { get; set; }
		public string APP_STATE { get; set; }
	}
}
