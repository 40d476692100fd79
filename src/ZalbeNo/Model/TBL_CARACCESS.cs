/*
 * Serializable holder with no logic: strings, one DateTime?, two byte arrays and four decimal?
 * values, all null on a fresh instance.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// TBL_CARACCESS
	/// </summary>
	[Serializable]
	public partial class TBL_CARACCESS
	{
		public TBL_CARACCESS()
		{}
		public string ID { get; set; }
		public string TYPE { get; set; }
		public string CAR_PLATE { get; set; }
		public string COLOR { get; set; }
		public string CAR_COLOR { get; set; }
		public string CAR_LOGO { get; set; }
		public DateTime? START_TIME { get; set; }
		public string CAMERA_ID { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string VEHICLETYPE { get; set; }
		/// <summary>
		/// PICTURE and CLOSEUP_PIC store array references as given; no copy is made on get or set.
		/// </summary>
		public byte[] PICTURE { get; set; }
		public byte[] CLOSEUP_PIC { get; set; }
		public string CAR_ID { get; set; }
		/// <summary>
		/// INOROUT and CLASS are strings, so any text, empty or null included, is accepted.
		/// </summary>
		public string INOROUT { get; set; }
		public string CLASS { get; set; }
		public string ADDR { get; set; }
		public string DUTYMANS { get; set; }
		public string PARK_ID { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string APPLY_ID { get; set; }
		public string USERMAN { get; set; }
		public string LIABLEMAN { get; set; }
		public string DEPT { get; set; }
		/// <summary>
		/// The four decimal? values keep null distinct from 0, so an unset value is not confused
		/// with zero.
		/// </summary>
		public decimal? WATERNUM { get; set; }
		public decimal? DRYPOWDER { get; set; }
		public decimal? HEIGHTBOARDINGCAR { get; set; }
		public decimal? FROTHAMOUNT { get; set; }
	}
}
