/*
 * Five string properties with no behavior, marked serializable; each reads null until assigned.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// TBL_DEFAULT_VIDEO
	/// </summary>
	[Serializable]
	public partial class TBL_DEFAULT_VIDEO
	{
		public TBL_DEFAULT_VIDEO()
		{}
		public string ID { get; set; }
		public string VIDEONAME { get; set; }
		public string VIDEOIMAGEURL { get; set; }
		public string VIDEOPLAYURL { get; set; }
		public string CITYCODE { get; set; }
	}
}
