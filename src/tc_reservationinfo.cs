/*
 * Delegates reservation records to a data-access object made by the factory, and adds a cached
 * single-record read and a lookup by car code. GetModelByCarCode builds a quoted filter and calls
 * GetModelList, which converts the first table of the DAL's DataSet through DataTableToList and
 * the DAL's row mapper. It then keeps only the first model.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.IDAL;
using DormeVo.DALFactory;
using Maticsoft.Common;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// tc_reservationinfo
	/// </summary>
	public class tc_reservationinfo
	{
		/// <summary>
		/// Created once per instance by the factory; every method here, directly or through
		/// GetModelList, uses it.
		/// </summary>
		private readonly DormeVo.IDAL.Itc_reservationinfo dal=DormeVo.DALFactory.DataAccess.Createtc_reservationinfo();
		public tc_reservationinfo()
		{}
		#region  BasicMethod

        /// <summary>
        /// 获取最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Returns whatever maximum id the DAL computes; this class does not adjust it.
            return dal.GetMaxId();
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int RecordId)
		{
			return dal.Exists(RecordId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(DormeVo.Model.tc_reservationinfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_reservationinfo model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int RecordId)
		{
			
			return dal.Delete(RecordId);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string RecordIdlist )
		{
			return dal.DeleteList(RecordIdlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DormeVo.Model.tc_reservationinfo GetModel(int RecordId)
		{
			
			return dal.GetModel(RecordId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.tc_reservationinfo GetModelByCache(int RecordId)
		{
			
			// For example, RecordId 15 gives the key "tc_reservationinfoModel-15". Failures while
			// loading the record reach the caller, and only failures while caching are swallowed.
			string CacheKey = "tc_reservationinfoModel-" + RecordId;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(RecordId);
				try
				{
					// Null results are not stored, so an id that is missing is looked up again on
					// each call.
					if (objModel != null)
					{
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						// The entry expires ModelCache minutes after it is stored, and
						// TimeSpan.Zero turns off sliding renewal.
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (DormeVo.Model.tc_reservationinfo)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得对象列表
		/// </summary>
		public List<DormeVo.Model.tc_reservationinfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Precondition: the DAL must return a DataSet with at least one table, because
			// Tables[0] is read directly.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable转换成对象集合
		/// </summary>
		public List<DormeVo.Model.tc_reservationinfo> DataTableToList(DataTable dt)
		{
			List<DormeVo.Model.tc_reservationinfo> modelList = new List<DormeVo.Model.tc_reservationinfo>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DormeVo.Model.tc_reservationinfo model;
				for (int n = 0; n < rowsCount; n++)
				{
					// A row that maps to null is skipped, so the list can hold fewer items than
					// the table has rows.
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

        /// <summary>
        /// 根据车牌相关获取预约成功信息
        /// </summary>
        public DormeVo.Model.tc_reservationinfo GetModelByCarCode(string CarCode)
        {
            DormeVo.Model.tc_reservationinfo modelReser = null;
            // Single quotes in the car code are doubled so the value stays inside its SQL literal,
            // and null becomes an empty string.
            List<DormeVo.Model.tc_reservationinfo> listRes = GetModelList(" CarCode='" + (CarCode ?? "").Replace("'", "''") + "'");
            if (listRes != null && listRes.Count > 0)
            {
                // Takes the first row in the order the DAL returns them. Any further reservations
                // for the same car code are ignored, and the result stays null when none exist.
                modelReser = listRes[0];
            }

            return modelReser;
        }
		#endregion  BasicMethod
	}
}
