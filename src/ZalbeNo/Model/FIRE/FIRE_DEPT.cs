/*
 * Holds one record as string auto-properties with no behaviour; FID and FID_S, like ORG_ID and
 * ORG_NAME, are independent strings that the class never checks against each other.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_DEPT
	/// </summary>
	[Serializable]
	public partial class FIRE_DEPT
	{
		public FIRE_DEPT()
		{}
		public string ID { get; set; }
		public string NAME { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string FID { get; set; }
		public string FID_S { get; set; }
		public string REMARKS { get; set; }
		public string IS_DEL { get; set; }
		public string A_PER { get; set; }
		public string A_TIME { get; set; }
		public string U_PER { get; set; }
		public string U_TIME { get; set; }
		/// <summary>
		/// The five EXTENDCODE strings carry no meaning within this class itself.
		/// </summary>
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string EXTENDCODE5 { get; set; }
	}
}
