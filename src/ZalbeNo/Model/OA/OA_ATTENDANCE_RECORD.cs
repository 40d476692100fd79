/*
 * Serializable record that mixes string times with nullable DateTime values and a nullable decimal
 * HOUR; it holds one set of up/down fields plus separate AM and PM groups, and the class neither
 * links nor checks any of them.
 */
using System;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// OA_ATTENDANCE_RECORD
	/// </summary>
	[Serializable]
	public partial class OA_ATTENDANCE_RECORD
	{
		public OA_ATTENDANCE_RECORD()
		{}
		public string ID { get; set; }
		public string TASK_ID { get; set; }
		public string USERS_UID { get; set; }
		public string USERS_NAME { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string UP_LOCATION { get; set; }
		/// <summary>
		/// Report times here are strings, while the KQ_FACE_READ times below are DateTime?, so the
		/// two groups need different handling when they are compared.
		/// </summary>
		public string UP_REPORT_TIME { get; set; }
		public string UP_PHOTO { get; set; }
		public string UP_STATE { get; set; }
		public string UP_REMARKS { get; set; }
		public string DOWN_LOCATION { get; set; }
		public string DOWN_REPORT_TIME { get; set; }
		public string DOWN_PHOTO { get; set; }
		public string DOWN_STATE { get; set; }
		public string DOWN_REMARKS { get; set; }
		public string EXTEND1 { get; set; }
		public string EXTEND2 { get; set; }
		public string EXTEND3 { get; set; }
		public string EXTEND4 { get; set; }
		public string EXTEND5 { get; set; }
		public string EXTEND6 { get; set; }
		public string ATTENDANCE_DATE { get; set; }
		public string STATE { get; set; }
		/// <summary>
		/// Nullable decimal: null means no value and is distinct from 0.
		/// </summary>
		public decimal? HOUR { get; set; }
		/// <summary>
		/// Null when unset rather than DateTime.MinValue.
		/// </summary>
		public DateTime? KQ_FACE_READ_START_TIME_AM { get; set; }
		public DateTime? KQ_FACE_READ_END_TIME_AM { get; set; }
		public DateTime? KQ_FACE_READ_START_TIME_PM { get; set; }
		public DateTime? KQ_FACE_READ_END_TIME_PM { get; set; }
		public string UP_LOCATION_AM { get; set; }
		public string UP_REMARKS_AM { get; set; }
		public string KQ_FACE_READ_START_STATE_AM { get; set; }
		public string KQ_FACE_READ_START_IMG_AM { get; set; }
		public string DOWN_LOCATION_AM { get; set; }
		public string DOWN_REMARKS_AM { get; set; }
		public string KQ_FACE_READ_END_STATE_AM { get; set; }
		/// <summary>
		/// The AM and PM image members spell End in mixed case, unlike their START counterparts, so
		/// case-sensitive name binding must match this exact spelling.
		/// </summary>
		public string KQ_FACE_READ_End_IMG_AM { get; set; }
		public string UP_LOCATION_PM { get; set; }
		public string UP_REMARKS_PM { get; set; }
		public string KQ_FACE_READ_START_STATE_PM { get; set; }
		public string KQ_FACE_READ_START_IMG_PM { get; set; }
		public string DOWN_LOCATION_PM { get; set; }
		public string DOWN_REMARKS_PM { get; set; }
		public string KQ_FACE_READ_END_STATE_PM { get; set; }
		public string KQ_FACE_READ_End_IMG_PM { get; set; }
	}
}
