/*
 * Record type with only string properties and an empty constructor, marked serializable; values
 * pass through untouched and each is null until set.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// OA_PATROL_TRAJECTORY
	/// </summary>
	[Serializable]
	public partial class OA_PATROL_TRAJECTORY
	{
		public OA_PATROL_TRAJECTORY()
		{}
		public string ID { get; set; }
		public string ORG_ID { get; set; }
		public string TASK_ID { get; set; }
		public string EMP_ID { get; set; }
		public string EMP_NAME { get; set; }
		public string SPOT_ID { get; set; }
		public string SPOT_NAME { get; set; }
		public string POINT { get; set; }
		public string ADDR { get; set; }
		public string TIME { get; set; }
		/// <summary>
		/// IS_DANGER is a string rather than a bool, so any value, null or empty included, can be
		/// stored; interpreting it is left to callers.
		/// </summary>
		public string IS_DANGER { get; set; }
		public string STATE { get; set; }
		public string A_PHOTO { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
	}
}
