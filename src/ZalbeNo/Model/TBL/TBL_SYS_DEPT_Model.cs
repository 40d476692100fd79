/*
 * Holds string properties only, with no behavior; IS_DEL is a string, not a bool, so any text can
 * be stored and is read back unchanged.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// TBL_SYS_DEPT_Model
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_DEPT_Model
	{
		public TBL_SYS_DEPT_Model()
		{}
		public string ID { get; set; }
		public string ORG_CLASS { get; set; }
		public string ORG_ID { get; set; }
		public string DEPT_NAME { get; set; }
		public string IS_DEL { get; set; }
		public string ORG_NAME { get; set; }
	}
}
