/*
 * String properties only, with no behavior, marked serializable; each reads null until set.
 */
using System;
namespace ZalbeNo.Model.TRAIN
{
	/// <summary>
	/// T_TRAININGPLAN
	/// </summary>
	[Serializable]
	public partial class T_TRAININGPLAN
	{
		public T_TRAININGPLAN()
		{}
		public string ID { get; set; }
		public string NAME { get; set; }
		/// <summary>
		/// SUBJECTCONTENT, TRAININGPERSON and LEADTRAINING each sit beside a matching _NAME string,
		/// and the class never derives one from the other, so they can drift apart.
		/// </summary>
		public string SUBJECTCONTENT { get; set; }
		/// <summary>
		/// ISDISTINGUISHGENDER is a string, not a bool, so any text is accepted.
		/// </summary>
		public string ISDISTINGUISHGENDER { get; set; }
		public string TRAININGPERSON { get; set; }
		public string EXTENDONE { get; set; }
		public string EXTENDTWO { get; set; }
		public string EXTENDTHREE { get; set; }
		public string EXTENDFOUR { get; set; }
		public string EXTENDFIVE { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string SUBJECTCONTENT_NAME { get; set; }
		public string TRAININGPERSON_NAME { get; set; }
		public string LEADTRAINING { get; set; }
		public string LEADTRAINING_NAME { get; set; }
	}
}
