/*
 * Business-layer access to daily-package vehicle records. CRUD and list calls forward to a
 * factory-built data-access object, with a time-limited cache in front of single-record reads.
 * GetModelByCarCodeOrSerial runs a caller-built condition through GetList and keeps only the first
 * converted row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.Model;
using Maticsoft.Common;
namespace DormeVo.BLL
{
	/// <summary>
	/// tc_onedaychargeinfo
	/// </summary>
	public class tc_onedaychargeinfo
	{
		/// <summary>
		/// Built by the factory for each instance; every method reads or writes through it.
		/// </summary>
		private readonly DormeVo.IDAL.Itc_onedaychargeinfo dal=DormeVo.DALFactory.DataAccess.Createtc_onedaychargeinfo();
		public tc_onedaychargeinfo()
		{}
		
        /// <summary>
        /// 按车牌号或卡号条件获取包天车信息
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>包天车信息</returns>
        public DormeVo.Model.tc_onedaychargeinfo GetModelByCarCodeOrSerial(string strWhere)
        {
            DormeVo.Model.tc_onedaychargeinfo dayCarInfo;
            // strWhere goes to the data layer exactly as given, so the caller writes the plate or
            // card condition.
            DataSet ds = GetList(strWhere);
            // Returns null when there is no DataSet, no table or no rows. When several rows match,
            // the first model produced by DataTableToList is returned.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                dayCarInfo = DataTableToList(ds.Tables[0])[0];
            }
            else
            {
                dayCarInfo = null;
            }

            return dayCarInfo;
        }


		#region  BasicMethod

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
		public bool Add(DormeVo.Model.tc_onedaychargeinfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_onedaychargeinfo model)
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
		public DormeVo.Model.tc_onedaychargeinfo GetModel(int RecordId)
		{
			
			return dal.GetModel(RecordId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.tc_onedaychargeinfo GetModelByCache(int RecordId)
		{
			
			// Each record has its own key; for example, RecordId 3 gives
			// "tc_onedaychargeinfoModel-3". A null model is not cached, and config or cache errors
			// are swallowed after a successful load.
			string CacheKey = "tc_onedaychargeinfoModel-" + RecordId;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(RecordId);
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
			return (DormeVo.Model.tc_onedaychargeinfo)objModel;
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
		public List<DormeVo.Model.tc_onedaychargeinfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable转换为List对象
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public List<DormeVo.Model.tc_onedaychargeinfo> DataTableToList(DataTable dt)
		{
			List<DormeVo.Model.tc_onedaychargeinfo> modelList = new List<DormeVo.Model.tc_onedaychargeinfo>();
			// Rows that convert to null are skipped, and an empty table yields an empty list.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DormeVo.Model.tc_onedaychargeinfo model;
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
	}
}
