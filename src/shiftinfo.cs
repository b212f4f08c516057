/*
 * Business-layer wrapper for shift records. Nearly every method forwards to a factory-built
 * data-access object, and a second factory object serves only the paged query. GetModelByCache
 * puts a time-limited cache in front of GetModel. The list methods turn the first DataSet table
 * into model lists through the data layer's row converters. Condition strings go to the data layer
 * exactly as given, so callers write the SQL filter text themselves.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.Model;
using Maticsoft.Common;
namespace DormeVo.BLL
{
	/// <summary>
	/// shiftinfo
	/// </summary>
	public class shiftinfo
	{
		/// <summary>
		/// Data-access object for shift records, built by the factory when this instance is
		/// constructed; every data call except the paged fetch goes through it.
		/// </summary>
		private readonly DormeVo.IDAL.Ishiftinfo dal=DormeVo.DALFactory.DataAccess.Createtc_shiftinfo();
        /// <summary>
        /// Separate data-access object used only by Get_RecordPage for the paged stored-procedure
        /// query.
        /// </summary>
        private readonly DormeVo.IDAL.Ipb_GetDataByStoredProcedure dalRecord = DormeVo.DALFactory.DataAccess.Createtc_GetDataByStoredProcedure();
		public shiftinfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int Recordid)
		{
			return dal.Exists(Recordid);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(DormeVo.Model.shiftinfo model)
		{
			return dal.Add(model);
		}

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int AddEx(DormeVo.Model.shiftinfo model)
        {
            // Any exception from the data layer is swallowed and reported as 0, so callers cannot
            // tell a failure apart from a 0 returned by the data layer itself.
            try
            {

                return dal.AddEx(model);
            }
            catch
            {
                return 0;
            }
        }


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int Recordid)
		{
			
			return dal.Delete(Recordid);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Recordidlist )
		{
			return dal.DeleteList(Recordidlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DormeVo.Model.shiftinfo GetModel(int Recordid)
		{
			
			return dal.GetModel(Recordid);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.shiftinfo GetModelByCache(int Recordid)
		{
			
			// Each record has its own key; for example, Recordid 42 gives "shiftinfoModel-42", so
			// records are cached independently.
			string CacheKey = "shiftinfoModel-" + Recordid;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// On a miss the record is loaded from the data layer, and a load failure
				// propagates to the caller. A null result is returned without being cached, so a
				// missing record is looked up again on every call.
				objModel = dal.GetModel(Recordid);
				try
				{
					if (objModel != null)
					{
						// The entry expires at an absolute time, ModelCache minutes (read from
						// config) after now. Errors while reading the config or writing the cache
						// are swallowed, and the loaded model is still returned.
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (DormeVo.Model.shiftinfo)objModel;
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
		public List<DormeVo.Model.shiftinfo> GetModelList(string strWhere)
		{
			// Only the first table of the result is converted.
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable转换为List对象
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public List<DormeVo.Model.shiftinfo> DataTableToList(DataTable dt)
		{
			List<DormeVo.Model.shiftinfo> modelList = new List<DormeVo.Model.shiftinfo>();
			// Rows for which DataRowToModel returns null are skipped, so the list can be shorter
			// than the table. An empty table yields an empty list, not null.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DormeVo.Model.shiftinfo model;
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

        #region ExtensionMethod

        /// <summary>
        /// 根据OperID获取运营商最大值
        /// </summary>
        public int GetMaxOperID(int operid)
        {
            return dal.GetMaxOperID(operid);
        }


        /// <summary>
        /// 根据ChargeID和OperId查询下一记录Recordid集合
        /// </summary>
        /// <param name="operid"></param>
        /// <param name="chargeid"></param>
        /// <returns></returns>
        public DataSet GetNextMaxChargeID(int operid, int chargeid)
        {
            return dal.GetNextMaxChargeID(operid, chargeid);
        }

        /// <summary>
        /// 根据车场ID获取最大账单ID
        /// </summary>
        /// <param name="stationid">车场ID</param>
        /// <returns></returns>
        public int GetMaxChargeID(int stationid)
        {
            return dal.GetMaxChargeID(stationid);

        }
        /// <summary>
        /// 查询下一条账单Recordid集合
        /// </summary>
        /// <param name="operid">运营商ID</param>
        /// <param name="chargeid">账单ID</param>
        /// <returns></returns>
        public DataSet GetNextChargeID(int operid, int chargeid)
        {
            return dal.GetNextChargeID(operid, chargeid);
        }


        /// <summary>
        /// 更新上传状态
        /// </summary>
        /// <param name="recordID">收费员交班记录ID</param>
        /// <param name="IsUpload">更新值</param>
        /// <returns></returns>
        public bool UpdateUploadState(int recordID, bool IsUpload)
        {
            return dal.UpdateUploadState(recordID, IsUpload);

        }
        /// <summary>
        /// 查询数据
        /// </summary>
        public List<DormeVo.Model.shiftinfo> Get_RecordPage(int PageSize, int PageIndex, string strWhere, out int TotalCount, string TableName, string OrderWhere)
        {
            // TotalCount is filled by the stored-procedure call; the trailing 1 is passed through
            // unchanged.
            DataSet ds = dalRecord.Get_RecordPage(PageSize, PageIndex, strWhere, out TotalCount, TableName, OrderWhere, 1);
            // Returns null, not an empty list, when the call yields no DataSet or no table. Rows
            // are converted by the data layer's DataViewToList rather than by DataTableToList.
            if (ds != null && ds.Tables.Count > 0)
            {
                return dal.DataViewToList(ds.Tables[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取一定时间内的服务器统计数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<DormeVo.Model.shiftinfo> GetTotal(string strWhere)
        {
            // Follows the same null-on-no-table rule as Get_RecordPage; here the first table is
            // converted by the data layer's DataSetToList.
            DataSet ds = dal.GetTotal(strWhere);
            if (ds != null && ds.Tables.Count > 0)
            {
                return dal.DataSetToList(ds.Tables[0]);
            }
            else
            {
                return null;
            }
        }
        #endregion ExtensionMethod
	}
}
