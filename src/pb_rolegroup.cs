/*
 * Business layer for pb_rolegroup role groups that forwards create, update, delete, existence and
 * list calls to a data access object from DataAccess. On top of that it adds a cached
 * single-record lookup, which fills the shared DataCache from the data layer on a miss. It also
 * converts query results into model lists using the data layer's own row mapper. DealBySAAS passes
 * a whole list of RoleGroup_SAAS items to the data layer in one call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// pb_rolegroup
	/// </summary>
	public class pb_rolegroup
	{
        /// <summary>
        /// Shared by every method, including DataTableToList, so rows are always mapped by the same
        /// implementation that queried them.
        /// </summary>
        private readonly DormeVo.IDAL.Ipb_rolegroup dal = DormeVo.DALFactory.DataAccess.Createpb_rolegroup();
        public pb_rolegroup()
		{}

        /// <summary>
        /// 获取刚刚添加的最大值
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 处理SASS传过来的角色组
        /// </summary>
        /// <param name="RoleGroup_list"></param>
        /// <returns></returns>
        public bool DealBySAAS(List<RoleGroup_SAAS> RoleGroup_list)
        {
            // Only the data layer's success flag comes back; any per-item handling of the list
            // happens there.
            return dal.DealBySAAS(RoleGroup_list);
        }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int RoleID)
        {
            return dal.Exists(RoleID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.pb_rolegroup model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.pb_rolegroup model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int RoleID)
        {
            
            return dal.Delete(RoleID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string RoleIDlist )
        {
            return dal.DeleteList(RoleIDlist );
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.pb_rolegroup GetModel(int RoleID)
        {
            
            return dal.GetModel(RoleID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public DormeVo.Model.pb_rolegroup GetModelByCache(int RoleID)
        {
            
            // The key is the prefix plus the id, so RoleID 5 uses pb_rolegroupModel-5 and each id
            // gets its own entry.
            string CacheKey = "pb_rolegroupModel-" + RoleID;
            object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(RoleID);
                try
                {
                    // A null result is not cached, so a missing id reaches the database on every
                    // call.
                    if (objModel != null)
                    {
                        int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
                        // Expiry is absolute, ModelCache minutes from now, with no sliding window;
                        // a ModelCache of 30 keeps the entry for 30 minutes. Failures here are
                        // swallowed and the freshly loaded model is still returned.
                        Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (DormeVo.Model.pb_rolegroup)objModel;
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
        public List<DormeVo.Model.pb_rolegroup> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Returns null when the query gives no DataSet or no table, but an empty list when the
            // table has no rows.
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
        public List<DormeVo.Model.pb_rolegroup> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.pb_rolegroup> modelList = new List<DormeVo.Model.pb_rolegroup>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.pb_rolegroup model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows the mapper turns into null are skipped, so the list can be shorter than
                    // the table; dt itself must not be null.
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
