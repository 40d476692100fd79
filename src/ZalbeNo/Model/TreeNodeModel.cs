/*
 * Holds one tree node; every property is a string except isParent, a bool that defaults to false.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// 树节点
	/// </summary>
	[Serializable]
	public partial class TreeNodeModel
	{
		public TreeNodeModel()
		{}
		public string id { get; set; }
		public string pId { get; set; }
		public string name { get; set; }
		public string chkDisabled { get; set; }
		public bool isParent { get; set; }
	}
}
