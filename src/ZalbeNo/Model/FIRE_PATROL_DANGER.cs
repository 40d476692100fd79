using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// FIRE_PATROL_DANGER
	/// </summary>
	[Serializable]
	public partial class FIRE_PATROL_DANGER
	{
		public FIRE_PATROL_DANGER()
		{}
		#region Model
		/// <summary>
		/// Every field is a string, including times, state and type codes. No conversion or
		/// validation happens here.
		/// </summary>
		private string _id;
		private string _org_id;
		private string _city;
		private string _type;
		private string _task_id;
		private string _a_users_uid;
		private string _a_users_name;
		private string _spot_id;
		private string _point;
		private string _addr;
		private string _a_time;
		private string _a_photo;
		private string _a_des;
		private string _state;
		private string _u_users_uid;
		private string _u_users_name;
		private string _u_des;
		private string _u_photo;
		private string _u_time;
		private string _person_name;
		private string _extendcode1;
		private string _extendcode2;
		private string _extendcode3;
		private string _extendcode4;
        /// <summary>
        /// Stored as VarChar 36 and used as the key by GetModel, Update, UpdateState and Delete.
        /// </summary>
        public string ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string ORG_ID
		{
			set{ _org_id=value;}
			get{return _org_id;}
		}
		/// <summary>
		/// 城市编码（行政区划）
		/// </summary>
		public string CITY
		{
			set{ _city=value;}
			get{return _city;}
		}
		/// <summary>
		/// 隐患类型 1 消防体制机制 2 火灾风险单位日常管理 3 消防设施 4 消防通道 5 人员密集场所 6 公共娱乐场所 7 出租房屋 9 其他
		/// </summary>
		public string TYPE
        {
			set{ _type=value;}
			get{return _type;}
		}
		/// <summary>
		/// 任务ID-经分会 如果是单独上报 没有任务ID
		/// </summary>
		public string TASK_ID
        {
			set{ _task_id=value;}
			get{return _task_id;}
		}

        /// <summary>
        /// A plain auto-property with no backing field. Of the write methods, only addSql stores
        /// it.
        /// </summary>
        public string TASK_NAME { get; set; }

		/// <summary>
		/// 隐患发现人uid
		/// </summary>
		public string A_USERS_UID
		{
			set{ _a_users_uid=value;}
			get{return _a_users_uid;}
		}
		/// <summary>
		/// 隐患发现人姓名
		/// </summary>
		public string A_USERS_NAME
		{
			set{ _a_users_name=value;}
			get{return _a_users_name;}
		}
		/// <summary>
		/// 隐患发生点ID
		/// </summary>
		public string SPOT_ID
		{
			set{ _spot_id=value;}
			get{return _spot_id;}
		}
		/// <summary>
		/// 坐标点
		/// </summary>
		public string POINT
		{
			set{ _point=value;}
			get{return _point;}
		}
		/// <summary>
		/// 地址
		/// </summary>
		public string ADDR
		{
			set{ _addr=value;}
			get{return _addr;}
		}
		/// <summary>
		/// 发现时间
		/// </summary>
		public string A_TIME
		{
			set{ _a_time=value;}
			get{return _a_time;}
		}
		/// <summary>
		/// 隐患照片
		/// </summary>
		public string A_PHOTO
		{
			set{ _a_photo=value;}
			get{return _a_photo;}
		}
		/// <summary>
		/// 隐患描述
		/// </summary>
		public string A_DES
		{
			set{ _a_des=value;}
			get{return _a_des;}
		}
		/// <summary>
		/// 状态 0 未整改 1 整改中  2 待销号 3已销号
		/// </summary>
		public string STATE
		{
			// Stored as a single character, so only one-digit codes fit.
			set{ _state=value;}
			get{return _state;}
		}
		/// <summary>
		/// 隐患整改人整改人uid
		/// </summary>
		public string U_USERS_UID
		{
			set{ _u_users_uid=value;}
			get{return _u_users_uid;}
		}
		/// <summary>
		/// 隐患整改人姓名
		/// </summary>
		public string U_USERS_NAME
		{
			set{ _u_users_name=value;}
			get{return _u_users_name;}
		}
		/// <summary>
		/// 整改描述
		/// </summary>
		public string U_DES
		{
			set{ _u_des=value;}
			get{return _u_des;}
		}
		/// <summary>
		/// 整改前照片
		/// </summary>
		public string ING_PHOTO { get; set; }

        /// <summary>
        /// 整改照片
        /// </summary>
		public string U_PHOTO
		{
			set{ _u_photo=value;}
			get{return _u_photo;}
		}
		/// <summary>
		/// 整改时间
		/// </summary>
		public string U_TIME
		{
			set{ _u_time=value;}
			get{return _u_time;}
		}
		/// <summary>
		/// 责任人
		/// </summary>
		public string PERSON_NAME
		{
			set{ _person_name=value;}
			get{return _person_name;}
		}
		public string EXTENDCODE1
		{
			set{ _extendcode1=value;}
			get{return _extendcode1;}
		}
		public string EXTENDCODE2
		{
			set{ _extendcode2=value;}
			get{return _extendcode2;}
		}
		/// <summary>
		/// getModelByTaskId compares this column with traId.
		/// </summary>
		public string EXTENDCODE3
		{
			set{ _extendcode3=value;}
			get{return _extendcode3;}
		}
		public string EXTENDCODE4
		{
			set{ _extendcode4=value;}
			get{return _extendcode4;}
		}
		#endregion Model

	}
}
