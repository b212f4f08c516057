/*
 * Wraps tc_userinfowhitereset records in a business-layer API: an existence check, add, update,
 * single and batch delete, single-model reads with a read-through cache, and list queries as a
 * DataSet or a model list. All work goes through the one dal instance created with the object.
 * DataTableToList maps rows through dal.DataRowToModel.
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
	/// tc_userinfowhitereset
	/// </summary>
	public class tc_userinfowhitereset
    {
        /// <summary>
        /// A factory-created access object; each tc_userinfowhitereset object owns its own.
        /// </summary>
        private readonly Itc_userinfowhitereset dal = DataAccess.Createtc_userinfowhitereset();
        public tc_userinfowhitereset()
        { }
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
        public bool Add(DormeVo.Model.tc_userinfowhitereset model)
        {
            // Add returns the data layer's bool result directly.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.tc_userinfowhitereset model)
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
        public DormeVo.Model.tc_userinfowhitereset GetModel(int RecordID)
        {

            return dal.GetModel(RecordID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public DormeVo.Model.tc_userinfowhitereset GetModelByCache(int RecordID)
        {

            // There is one cache entry per RecordID, so RecordID 3 gives
            // "tc_userinfowhiteresetModel-3", and only non-null models are stored.
            string CacheKey = "tc_userinfowhiteresetModel-" + RecordID;
            object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(RecordID);
                try
                {
                    if (objModel != null)
                    {
                        // Entries have an absolute expiry of now plus ModelCache minutes with no
                        // sliding window; errors from the setting or the cache are swallowed and
                        // the loaded model is still returned.
                        int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
                        Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (DormeVo.Model.tc_userinfowhitereset)objModel;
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
        public List<DormeVo.Model.tc_userinfowhitereset> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The first table is converted directly, and DataTableToList always builds a list, so
            // this method gives an empty list rather than null when the table has no rows.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DormeVo.Model.tc_userinfowhitereset> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.tc_userinfowhitereset> modelList = new List<DormeVo.Model.tc_userinfowhitereset>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.tc_userinfowhitereset model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows mapped to null are skipped, so the list can hold fewer entries than the
                    // table has rows.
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
