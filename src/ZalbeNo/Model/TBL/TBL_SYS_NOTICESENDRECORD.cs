/*
 * Serializable holder of string properties and one DateTime?, with no behavior.
 */
using System;
namespace ZalbeNo.Model.TBL
{
	/// <summary>
	/// TBL_SYS_NOTICESENDRECORD
	/// </summary>
	[Serializable]
	public partial class TBL_SYS_NOTICESENDRECORD
	{
		public TBL_SYS_NOTICESENDRECORD()
		{}
		public string Id { get; set; }
		public string NoticeId { get; set; }
		public string Receiver { get; set; }
		public string ReceiverName { get; set; }
		/// <summary>
		/// CreateDate is nullable, so a new instance reads null here instead of DateTime.MinValue.
		/// </summary>
		public DateTime? CreateDate { get; set; }
		public string Status { get; set; }
	}
}
