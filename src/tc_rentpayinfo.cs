/*
 * Business-layer access to rented parking records, plus the rules for whether a rented vehicle is
 * charged. Plate lookups try an exact match first, then a match on the last six characters for
 * plates of at least seven characters, and take the first row found. IsValidRentCar builds on the
 * validity-filtered lookup and rewrites the caller's plate to the stored one. IsNeedCharge checks
 * a record's date range, daily time window and weekday rules against an entry and exit time. The
 * remaining methods forward to a factory-built data-access object, with a time-limited cache in
 * front of single-record reads.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.Model;
using Maticsoft.Common;
namespace DormeVo.BLL
{
	/// <summary>
	/// tc_rentpayinfo
	/// </summary>
	public class tc_rentpayinfo
	{
		/// <summary>
		/// Built by the factory for each instance; all data access in this class goes through it.
		/// </summary>
		private readonly DormeVo.IDAL.Itc_rentpayinfo dal=DormeVo.DALFactory.DataAccess.Createtc_rentpayinfo();
		public tc_rentpayinfo()
		{}
		#region  BasicMethod
		public int GetMaxId()
		{
			return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int recordid)
		{
			return dal.Exists(recordid);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(DormeVo.Model.tc_rentpayinfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_rentpayinfo model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int recordid)
		{
			
			return dal.Delete(recordid);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string recordidlist )
		{
			return dal.DeleteList(recordidlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DormeVo.Model.tc_rentpayinfo GetModel(int recordid)
		{
			
			return dal.GetModel(recordid);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.tc_rentpayinfo GetModelByCache(int recordid)
		{
			
			// Each record has its own key; for example, recordid 5 gives "tc_rentpayinfoModel-5".
			// Null models are not cached, and config or cache errors are swallowed.
			string CacheKey = "tc_rentpayinfoModel-" + recordid;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(recordid);
				try
				{
					if (objModel != null)
					{
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (DormeVo.Model.tc_rentpayinfo)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<DormeVo.Model.tc_rentpayinfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable转换为List对象
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public List<DormeVo.Model.tc_rentpayinfo> DataTableToList(DataTable dt)
		{
			List<DormeVo.Model.tc_rentpayinfo> modelList = new List<DormeVo.Model.tc_rentpayinfo>();
			// Rows that convert to null are skipped, and an empty table gives an empty list.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DormeVo.Model.tc_rentpayinfo model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = dal.DataRowToModel(dt.Rows[n]);
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlSafe(string value)
        {
            // Doubles each single quote so that it stays inside the single-quoted literal; null
            // stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 通过车牌号获取租赁车位信息
        /// </summary>
        /// <param name="carCode">车牌号</param>
        /// <returns>租赁车位信息</returns>
        public DormeVo.Model.tc_rentpayinfo GetModelByCarCode(string carCode)
        {
            DormeVo.Model.tc_rentpayinfo retModel = null;
            try
            {
                // A null or empty plate, or the literal 无车牌 marker, skips both queries and returns
                // null.
                if (!string.IsNullOrEmpty(carCode) && carCode != "无车牌")
                {
                    //先精确查询
                    List<DormeVo.Model.tc_rentpayinfo> modelList = GetModelList(" carCode='" + SqlSafe(carCode) + "'");
                    if (modelList != null && modelList.Count > 0)
                    {
                        retModel = modelList[0];
                    }
                    //再模糊查询
                    else if (carCode.Length >= 7)
                    {
                        // Matches on the last six characters; for example, a seven-character plate
                        // XA12345 gives carCode like '%A12345', so plates that differ only in
                        // their leading characters still match. The first row returned wins.
                        modelList = GetModelList(" carCode like '%" + SqlSafe(carCode.Substring(carCode.Length - 6, 6)) + "'");
                        if (modelList != null && modelList.Count > 0)
                        {
                            retModel = modelList[0];
                        }
                    }
                }
                return retModel;
            }
            catch
            {
                // Any exception returns retModel as it stood, which is null unless a match had
                // already been assigned.
                return retModel;
            }
        }

       /// <summary>
        /// 通过车牌号获取有效租赁车位信息
        /// </summary>
        /// <param name="carCode">车牌号</param>
        /// <param name="time">当前时间</param>
        /// <returns></returns>
        public DormeVo.Model.tc_rentpayinfo GetValidModelByCarCode(string carCode, DateTime time)
        {
            DormeVo.Model.tc_rentpayinfo retModel = null;
            try
            {
                //先精确查询
                List<DormeVo.Model.tc_rentpayinfo> modelList = GetModelList(" carCode='" + SqlSafe(carCode) + "' and endTime>='" + time + "'");
                if (modelList != null && modelList.Count > 0)
                {
                    retModel = modelList[0];
                }
                //再模糊查询
                else if (carCode.Length >= 7)
                {
                    modelList = GetModelList(" carCode like '%" + SqlSafe(carCode.Substring(carCode.Length - 6, 6)) + "' and endTime>='" + time + "'");
                    if (modelList != null && modelList.Count > 0)
                    {
                        retModel = modelList[0];
                    }
                }

                return retModel;
            }
            catch
            {
                return retModel;
            }
        }


        /// <summary>
        /// 是否为有效的租赁车辆
        /// </summary>
        /// <param name="carCode">车牌号</param>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool IsValidRentCar(ref string carCode, DateTime time)
        {
            bool retVal = false;
            // On a match the ref plate is replaced with the stored one, which can differ from the
            // input after a suffix match. With no match the plate is left unchanged and false is
            // returned.
            DormeVo.Model.tc_rentpayinfo retModel = GetValidModelByCarCode(carCode, time);
            if (retModel != null)
            {
                carCode = retModel.carCode;
                retVal = true;
            }
            return retVal;
        }


       /// <summary>
        /// 是否产生费用
        /// </summary>
        /// <param name="model"></param>
        /// <param name="inTime"></param>
        /// <param name="outTime"></param>
        /// <returns></returns>
        public bool IsNeedCharge(DormeVo.Model.tc_rentpayinfo model, DateTime inTime ,DateTime outTime)
        {
            try
            {
                // A null model, or any exception, counts as no charge.
                if (model != null)
                {
                   
                    //对生效日期内有效
                    if (inTime < model.startTime || outTime > model.endTime)
                    {
                        return true;
                    }

                    //一天24小时有效
                    if (model.weekend > 0)
                    {
                        if (model.startOfDay == "00:00" && model.endOfDay == "23:59")
                        {
                            return false;
                        }
                        else
                        {
                            //一天有效时间内有效
                            if (String.Compare(inTime.ToString("HH:mm"),model.startOfDay)< 0)
                            {
                                return true;
                            }
                            if (String.Compare(outTime.ToString("HH:mm"), model.endOfDay)> 0)
                            {
                                return true;
                            }

                            //只允许在同一天进出
                            if (outTime.ToShortDateString() != inTime.ToShortDateString())
                            {
                                return true;
                            }
                            return false;
                        }
                    }

                    int NowDayOfWeek = 0;
                    // Without the weekend flag, an exit on Saturday or Sunday is always charged.
                    switch (outTime.DayOfWeek)
                    {
                        //周日，周六收费
                        case DayOfWeek.Sunday:
                        case DayOfWeek.Saturday:
                            return true;

                        //周一至周五按有效时间判断
                        default:
                            NowDayOfWeek = Convert.ToInt32(outTime.DayOfWeek); //计算离开这一天是星期几
                            // DayOfWeek numbers Monday 1 through Friday 5, so a stay may span at
                            // most that many whole days. For example, an exit Wednesday 10:00
                            // after an entry Monday 09:00 is 2 days, within 3, while an entry the
                            // Saturday before is 4 days and is charged.
                            if ((outTime - inTime).Days > NowDayOfWeek)
                            {
                                return true;
                            }

                            //一天有效时间内有效
                            if (String.Compare(inTime.ToString("HH:mm"), model.startOfDay) < 0)
                            {
                                return true;
                            }
                            if (String.Compare(outTime.ToString("HH:mm"), model.endOfDay) > 0)
                            {
                                return true;
                            }
                            //周一，周二，周三，周四，周五只允许在同一天进出
                            if (outTime.ToShortDateString() != inTime.ToShortDateString() && (!(model.startOfDay == "00:00" && model.endOfDay == "23:59")))
                            {
                                return true;
                            }
                            return false;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
		#endregion  ExtensionMethod
	}
}
