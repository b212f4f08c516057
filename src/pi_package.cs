/*
 * Business layer for pi_package records. Add, update, delete, single-record reads, counting,
 * paging and table creation are all forwarded to a data-access object built once from DataAccess.
 * GetModelByCache puts a per-ID cache in front of GetModel. GetModelList maps the first table of a
 * query result into models with the data layer's DataRowToModel, returning null when there is no
 * result or no table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Maticsoft.Common;
using DormeVo.Model;
namespace DormeVo.BLL
{
    /// <summary>
    /// pi_package
    /// </summary>
    public class pi_package
    {
        /// <summary>
        /// The one data-access object for this instance, chosen by the factory; nothing here holds
        /// other state.
        /// </summary>
        private readonly DormeVo.IDAL.Ipi_package dal = DormeVo.DALFactory.DataAccess.Createpi_package();
        public pi_package()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.pi_package model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.pi_package model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {

            return dal.Delete(ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.pi_package GetModel(int ID)
        {

            return dal.GetModel(ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public DormeVo.Model.pi_package GetModelByCache(int ID)
        {

            // Example: ID 3 uses the key pi_packageModel-3. On a miss the database is read, and
            // only a non-null model is stored, expiring ModelCache minutes (a config integer) from
            // now. Failures in the config read or cache write are swallowed and the model is
            // returned anyway.
            string CacheKey = "pi_packageModel-" + ID;
            object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(ID);
                try
                {
                    if (objModel != null)
                    {
                        int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
                        Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (DormeVo.Model.pi_package)objModel;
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
        public List<DormeVo.Model.pi_package> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // A missing DataSet or one with no tables gives null; an empty table gives an empty
            // list through DataTableToList.
            if (ds != null && ds.Tables.Count > 0)
            {
                return DataTableToList(ds.Tables[0]);
            }
            else
                return null;
        }
        /// <summary>
        /// Each row goes through the data layer's DataRowToModel; rows that map to null are left
        /// out, so the count can be lower than the table's row count.
        /// </summary>
        public List<DormeVo.Model.pi_package> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.pi_package> modelList = new List<DormeVo.Model.pi_package>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.pi_package model;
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

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // startIndex, endIndex and orderby are passed through unchanged; how the bounds are
            // applied is decided in the data layer.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
        /// <summary>
        /// 表不存在时创建表
        /// </summary>
        public void CreateTableIfNotExist()
        {
            dal.CreateTableIfNotExist();
        }

        #endregion  BasicMethod
    }
}
