/*
 * Wraps the records of cleared vehicle information in a business-layer API: single-record create,
 * update and delete, an upload-state update, list queries, a read-through model cache and paged
 * retrieval. Ordinary calls go through dal. Paging instead asks the separate stored-procedure
 * access object dalRecord for one page and the total count, then converts the rows with
 * dal.DataViewToList.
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
    /// 清除车辆信息记录
    /// </summary>
    public class tc_clearcarinforecords
    {
        /// <summary>
        /// The main data-access object, created per tc_clearcarinforecords object and used by every
        /// method except the page fetch.
        /// </summary>
        private readonly Itc_clearcarinforecords dal = DataAccess.Createtc_clearcarinforecords();
        /// <summary>
        /// This access object is used only by Get_RecordPage, and each call passes it the table
        /// name and ordering.
        /// </summary>
        private readonly Ipb_GetDataByStoredProcedure dalRecord = DataAccess.Createtc_GetDataByStoredProcedure();
        public tc_clearcarinforecords()
        { }
        public bool UpdateUploadState(int recordID, bool IsUpload)
        { 
            return dal.UpdateUploadState(recordID, IsUpload);
        }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int RecordID)
        {
            return dal.Exists(RecordID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_clearcarinforecords model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.tc_clearcarinforecords model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int RecordID)
        {

            return dal.Delete(RecordID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string RecordIDlist)
        {
            return dal.DeleteList(RecordIDlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.tc_clearcarinforecords GetModel(int RecordID)
        {

            return dal.GetModel(RecordID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public DormeVo.Model.tc_clearcarinforecords GetModelByCache(int RecordID)
        {

            // Entries are keyed per RecordID under this type's prefix, so RecordID 7 gives
            // "tc_clearcarinforecordsModel-7", and the cast at the end expects this model type
            // under that key.
            string CacheKey = "tc_clearcarinforecordsModel-" + RecordID;
            object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(RecordID);
                try
                {
                    // Only found records are stored, with an absolute expiry of now plus
                    // ModelCache minutes; an exception while reading the setting or storing the
                    // entry is swallowed and the loaded model is still returned.
                    if (objModel != null)
                    {
                        int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
                        Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (DormeVo.Model.tc_clearcarinforecords)objModel;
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
        public List<DormeVo.Model.tc_clearcarinforecords> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Returns null for a missing dataset or a dataset without tables, and an empty list
            // when the first table has no rows.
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
        public List<DormeVo.Model.tc_clearcarinforecords> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.tc_clearcarinforecords> modelList = new List<DormeVo.Model.tc_clearcarinforecords>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.tc_clearcarinforecords model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows that DataRowToModel maps to null are dropped, so the list can be
                    // shorter than the table.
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
        /// 分页获取数据列表
        /// </summary>
        public List<DormeVo.Model.tc_clearcarinforecords> Get_RecordPage(int PageSize, int PageIndex, string strWhere, out int TotalCount, string TableName,string OrderWhere)
        {
            // TotalCount is an out argument filled by the stored-procedure call, so it is set even
            // when this method goes on to return null.
            DataSet ds = dalRecord.Get_RecordPage(PageSize, PageIndex, strWhere, out TotalCount, TableName, OrderWhere,1);
            if (ds != null && ds.Tables.Count > 0)
            {
                // Page rows are converted by the data layer's DataViewToList rather than by
                // DataTableToList above; null is returned when no dataset or no table comes back.
                return dal.DataViewToList(ds.Tables[0]);
            }
            else
            {
                return null;
            }
        }

        #endregion  BasicMethod
    }
}
