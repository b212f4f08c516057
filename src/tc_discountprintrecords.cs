/*
 * Business layer for tc_discountprintrecords that forwards create, update, delete and query calls
 * to a table-specific data access object and converts query results into model lists. A second
 * data object, from Createtc_GetDataByStoredProcedure, serves only the paged query. The rows of
 * that query are then mapped by the first object's DataRowToModel. GetModelByCache keeps single
 * records in the shared DataCache, keyed by id, for ModelCache minutes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// tc_discountprintrecords
	/// </summary>
	public class tc_discountprintrecords
	{
        private readonly DormeVo.IDAL.Itc_discountprintrecords dal = DormeVo.DALFactory.DataAccess.Createtc_discountprintrecords();
        /// <summary>
        /// Used only by Get_RecordPage; it receives the table name from the caller rather than
        /// being tied to this table.
        /// </summary>
        readonly DormeVo.IDAL.Ipb_GetDataByStoredProcedure dalRecord = DormeVo.DALFactory.DataAccess.Createtc_GetDataByStoredProcedure();
        public tc_discountprintrecords()
		{}

        /// <summary>
        /// 获取刚刚添加的最大值
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            return dal.Exists(id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_discountprintrecords model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.tc_discountprintrecords model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id)
        {
            
            return dal.Delete(id);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist )
        {
            return dal.DeleteList(idlist );
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.tc_discountprintrecords GetModel(int id)
        {
            
            return dal.GetModel(id);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public DormeVo.Model.tc_discountprintrecords GetModelByCache(int id)
        {
            
            // With id 12 the key is tc_discountprintrecordsModel-12; the prefix keeps these
            // entries apart from other record types in the same cache.
            string CacheKey = "tc_discountprintrecordsModel-" + id;
            object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(id);
                try
                {
                    // Only found records are cached. Exceptions from reading ModelCache or writing
                    // the cache are ignored, and the loaded model is returned anyway.
                    if (objModel != null)
                    {
                        int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
                        // Expiry is absolute with no sliding: a ModelCache of 10 drops the entry
                        // ten minutes after it was stored, however often it is read.
                        Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (DormeVo.Model.tc_discountprintrecords)objModel;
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
        public List<DormeVo.Model.tc_discountprintrecords> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Null when no DataSet or table comes back; an empty list when the table has no rows.
            if (ds != null && ds.Tables.Count>0)
            {
                return DataTableToList(ds.Tables[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 将dt转成modelist
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<DormeVo.Model.tc_discountprintrecords> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.tc_discountprintrecords> modelList = new List<DormeVo.Model.tc_discountprintrecords>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.tc_discountprintrecords model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Null mappings are dropped rather than added, so callers never see null
                    // elements.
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
            // Goes through GetList rather than dal directly, so both share any handling added to
            // GetList.
            return GetList("");
        }



        /// <summary>
        /// 分页获取记录
        /// </summary>
        /// <returns></returns>
        public List<DormeVo.Model.tc_discountprintrecords> Get_RecordPage(int PageSize, int PageIndex, string strWhere, out int TotalCount, string TableName, string OrderWhere)
        {
            // The paging arguments and the TotalCount output pass through unchanged. TotalCount is
            // assigned by the data layer even when this method then returns null. The page rows
            // are mapped with this class's DataTableToList.
            DataSet ds = dalRecord.Get_RecordPage(PageSize, PageIndex, strWhere, out TotalCount, TableName, OrderWhere, 1);
            if (ds != null && ds.Tables.Count > 0)
            {
                return DataTableToList(ds.Tables[0]);
            }
            else
            {
                return null;
            }
        }
        #endregion  BasicMethod
    }
}
