/*
 * Wraps auxiliary records of vehicles currently on site in a business-layer API: create, update
 * and delete by record ID, list queries, a read-through model cache, paging through a shared
 * stored-procedure access object, and a lookup and a delete keyed by plate. GetModelByCarCode
 * builds a plate condition and reuses GetModelList, and so DataTableToList. DeleteByCarCode
 * screens out inputs with no usable plate before anything reaches the data layer.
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
    /// 在场车辆辅助记录
    /// </summary>
    public class tc_usercrdtm_in_auxiliary
    {
        private readonly Itc_usercrdtm_in_auxiliary dal = DataAccess.Createtc_usercrdtm_in_auxiliary();
        /// <summary>
        /// This access object is used only for paging, with the table name and ordering supplied on
        /// each call.
        /// </summary>
        private readonly Ipb_GetDataByStoredProcedure dalRecord = DataAccess.Createtc_GetDataByStoredProcedure();
        public tc_usercrdtm_in_auxiliary()
        { }
        /// <summary>
        /// 获取对象实体
        /// </summary>
        public DormeVo.Model.tc_usercrdtm_in_auxiliary GetModelByCarCode(string CarCode)
        {
            DormeVo.Model.tc_usercrdtm_in_auxiliary model = null;
            // The plate is embedded as a quoted literal with each single quote doubled, so O'K
            // becomes 'O''K'; a null plate becomes an empty string instead of throwing.
            List<DormeVo.Model.tc_usercrdtm_in_auxiliary> modelList = GetModelList("CarCode='" + (CarCode ?? "").Replace("'", "''") + "'");
            // Returns null when nothing matches or when GetModelList returns null; when several
            // rows match, only the first in the returned order is used.
            if (modelList != null && modelList.Count > 0)
            {
                model = modelList[0];
            }
            return model;
        }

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
        public bool Exists(int RrecordID)
        {
            return dal.Exists(RrecordID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_usercrdtm_in_auxiliary model)
        {
            // Add reports success as a bool here, unlike the int-returning Add of the other record
            // types in this layer.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.tc_usercrdtm_in_auxiliary model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int RrecordID)
        {

            return dal.Delete(RrecordID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string RrecordIDlist)
        {
            return dal.DeleteList(RrecordIDlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.tc_usercrdtm_in_auxiliary GetModel(int RrecordID)
        {

            return dal.GetModel(RrecordID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public DormeVo.Model.tc_usercrdtm_in_auxiliary GetModelByCache(int RrecordID)
        {

            // Entries are per RrecordID, so RrecordID 5 gives "tc_usercrdtm_in_auxiliaryModel-5";
            // a record that is not found is never cached and is looked up again on each call.
            string CacheKey = "tc_usercrdtm_in_auxiliaryModel-" + RrecordID;
            object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(RrecordID);
                try
                {
                    if (objModel != null)
                    {
                        // Expiry is absolute, now plus ModelCache minutes, with TimeSpan.Zero as
                        // the sliding time; failures reading the setting or writing the cache are
                        // swallowed, so the caller still gets the loaded model.
                        int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
                        Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (DormeVo.Model.tc_usercrdtm_in_auxiliary)objModel;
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
        public List<DormeVo.Model.tc_usercrdtm_in_auxiliary> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Returns null when the data layer gives no dataset or no table, and an empty list for
            // a table with no rows; GetModelByCarCode checks for both.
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
        public List<DormeVo.Model.tc_usercrdtm_in_auxiliary> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.tc_usercrdtm_in_auxiliary> modelList = new List<DormeVo.Model.tc_usercrdtm_in_auxiliary>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.tc_usercrdtm_in_auxiliary model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows that DataRowToModel maps to null are left out of the list.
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


        /// <summary>
        /// 按车牌删除数据
        /// </summary>
        public bool DeleteByCarCode(string carCode)
        {
            // Null, empty and the literal "无车牌" never reach the data layer, and the method reports
            // true for them even though nothing is deleted.
            if (!string.IsNullOrEmpty(carCode) && carCode != "无车牌")
            {
                return dal.DeleteByCarCode(carCode);
            }
            return true;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<DormeVo.Model.tc_usercrdtm_in_auxiliary> Get_RecordPage(int PageSize, int PageIndex, string strWhere, out int TotalCount, string TableName, string OrderWhere)
        {
            // TotalCount is an out argument filled by the stored-procedure call, so it is set even
            // when this method returns null; rows become models through dal.DataViewToList.
            DataSet ds = dalRecord.Get_RecordPage(PageSize, PageIndex, strWhere, out TotalCount, TableName, OrderWhere, 1);
            if (ds != null && ds.Tables.Count > 0)
            {
                return dal.DataViewToList(ds.Tables[0]);
            }
            else
            {
                return null;
            }
        }
    }
}
