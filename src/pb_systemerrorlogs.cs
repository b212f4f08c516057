/*
 * Wraps the data-access object for system error log rows in a business-layer API: single-record
 * create, update and delete, an upload-flag update, list queries returned as a DataSet or as model
 * lists, and a read-through cache for single models. Every method delegates to the one dal
 * instance built with the object. GetModelList converts the first returned table through
 * DataTableToList, which maps each row with dal.DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Maticsoft.Common;
using DormeVo.Model;
using DormeVo.IDAL;
using DormeVo.DALFactory;

namespace DormeVo.BLL
{
    /// <summary>
	/// 系统异常日志表
	/// </summary>
	public class pb_systemerrorlogs
    {
        /// <summary>
        /// Each pb_systemerrorlogs object gets its own data-access instance from the factory when
        /// it is constructed, and all methods below share it.
        /// </summary>
        private readonly Ipb_systemerrorlogs dal = DataAccess.Createpb_systemerrorlogs();
        public pb_systemerrorlogs()
        { }
        public bool UpdateUploadState(int recordID, bool IsUpload)
        {return dal.UpdateUploadState(recordID, IsUpload);}
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int LogID)
        {
            return dal.Exists(LogID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.pb_systemerrorlogs model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.pb_systemerrorlogs model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int LogID)
        {

            return dal.Delete(LogID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string LogIDlist)
        {
            return dal.DeleteList(LogIDlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.pb_systemerrorlogs GetModel(int LogID)
        {

            return dal.GetModel(LogID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public DormeVo.Model.pb_systemerrorlogs GetModelByCache(int LogID)
        {

            // The cache key is the type prefix plus the ID, so each record has its own entry;
            // LogID 42 gives "pb_systemerrorlogsModel-42".
            string CacheKey = "pb_systemerrorlogsModel-" + LogID;
            object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(LogID);
                try
                {
                    // A record that is not found is not cached, so every lookup for an ID with no
                    // row goes back to the data layer.
                    if (objModel != null)
                    {
                        // The entry expires at an absolute time, now plus the configured
                        // ModelCache minutes, with TimeSpan.Zero as the sliding time; if reading
                        // the setting or writing the cache throws, the empty catch drops the error
                        // and the freshly loaded model is still returned.
                        int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
                        Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // The cast expects whatever sits under this key to be this model type; a hit returns
            // it without touching the data layer.
            return (DormeVo.Model.pb_systemerrorlogs)objModel;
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
        public List<DormeVo.Model.pb_systemerrorlogs> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Returns null when the data layer gives no dataset or a dataset without tables, but
            // an empty list when the first table exists and has zero rows.
            if (ds != null && ds.Tables.Count > 0)
            {
                return DataTableToList(ds.Tables[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DormeVo.Model.pb_systemerrorlogs> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.pb_systemerrorlogs> modelList = new List<DormeVo.Model.pb_systemerrorlogs>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.pb_systemerrorlogs model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows for which DataRowToModel returns null are left out, so the list can be
                    // shorter than the table.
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
