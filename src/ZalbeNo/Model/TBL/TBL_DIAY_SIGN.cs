/*
 * Serializable holder that mixes an int ID, string fields and a byte array for SIGN_IMG.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// TBL_DIAY_SIGN
	/// </summary>
	[Serializable]
	public partial class TBL_DIAY_SIGN
	{
		public TBL_DIAY_SIGN()
		{}
		/// <summary>
		/// ID is a non-nullable int, so a fresh instance carries 0 rather than null.
		/// </summary>
		public int ID { get; set; }
		public string USERS_UID { get; set; }
		public string EMP_NAME { get; set; }
		public string ORG_ID { get; set; }
		public string SIGN_DATE { get; set; }
		/// <summary>
		/// The auto-property keeps the array reference it is given, so later writes to that array
		/// show through this property.
		/// </summary>
		public byte[] SIGN_IMG { get; set; }
		public string createtime { get; set; }
		public string updatetime { get; set; }
	}
}
