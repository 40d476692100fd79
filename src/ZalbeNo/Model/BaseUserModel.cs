/*
 * Holds seven string properties for a user record, all null until set, in a partial class marked
 * [Serializable].
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// 基础用户
	/// </summary>
	[Serializable]
	public partial class BaseUserModel
	{
		public BaseUserModel()
		{}
		public string ID { get; set; }
		public string USERS_UID { get; set; }
		public string USERS_NAME { get; set; }
		public string USERS_PWD { get; set; }
		public string USERS_AUTH { get; set; }
		public string USERS_RULE { get; set; }
		public string USERS_TYPE { get; set; }
	}
}
