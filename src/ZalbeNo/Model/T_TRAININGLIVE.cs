/*
 * Serializable record for one T_TRAININGLIVE entry, held in settable properties with no behaviour.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// T_TRAININGLIVE
	/// </summary>
	[Serializable]
	public partial class T_TRAININGLIVE
	{
		public T_TRAININGLIVE()
		{}
		public string ID { get; set; }
		public string LTITLE { get; set; }
		public string LABSTRACT { get; set; }
		public string LCONTENT { get; set; }
		public string LIMG { get; set; }
		public string LTYPE { get; set; }
		/// <summary>
		/// LTIME and A_TIME are non-nullable DateTime, so when unset they read as
		/// DateTime.MinValue, not null.
		/// </summary>
		public DateTime LTIME { get; set; }
		public string LFROM { get; set; }
		public string LAUTHOR { get; set; }
		public string LENCLOSURE { get; set; }
		public string ORG_ID { get; set; }
		public string A_PER { get; set; }
		public DateTime A_TIME { get; set; }
	}
}
