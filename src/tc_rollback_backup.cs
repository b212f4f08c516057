/*
 * Business layer for tc_rollback_backup records: basic create, update, delete and query calls go
 * straight to a data access object, and query results become model lists through that object's row
 * mapper. GetBackUpByOldRecordid reads the BackUp column of the first row whose OldRecordid
 * matches, and turns any miss or error into an empty string. GetModelByCache adds a
 * DataCache-backed lookup by Recordid.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// tc_rollback_backup
	/// </summary>
	public class tc_rollback_backup
	{
        private readonly DormeVo.IDAL.Itc_rollback_backup dal = DormeVo.DALFactory.DataAccess.Createtc_rollback_backup();
        public tc_rollback_backup()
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
        public bool Exists(int Recordid)
        {
            return dal.Exists(Recordid);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_rollback_backup model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.tc_rollback_backup model)
        {
            return dal.Update(model);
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
        public DormeVo.Model.tc_rollback_backup GetModel(int Recordid)
        {
            
            return dal.GetModel(Recordid);
        }

        /// <summary>
        /// 根据OldRecordid获取这个属性的备份BackUp
        /// </summary>
        public string GetBackUpByOldRecordid(int OldRecordid)
        {
            // Starts empty so that no match, a null DataSet and an exception all return the same
            // empty string; callers cannot tell these cases apart.
            string BackUp = "";
            try
            {
                // The integer is written inside quotes, so 42 produces the condition OldRecordid =
                // '42'.
                DataSet ds = this.GetList(" OldRecordid = '"+OldRecordid+"' ");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is read when several share the OldRecordid. A database
                    // null in BackUp becomes an empty string through ToString.
                    BackUp = ds.Tables[0].Rows[0]["BackUp"].ToString();                     
                }
            }
            catch
            {
                BackUp = "";
            }
            return BackUp;
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public DormeVo.Model.tc_rollback_backup GetModelByCache(int Recordid)
        {
            
            // Recordid 7 gives the key tc_rollback_backupModel-7.
            string CacheKey = "tc_rollback_backupModel-" + Recordid;
            object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(Recordid);
                try
                {
                    // Misses are not cached, and errors from the config read or the cache write
                    // are swallowed; the model loaded from the data layer is still returned.
                    if (objModel != null)
                    {
                        int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
                        // The entry expires a fixed ModelCache minutes after storage;
                        // TimeSpan.Zero means reads do not extend it.
                        Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (DormeVo.Model.tc_rollback_backup)objModel;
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
        public List<DormeVo.Model.tc_rollback_backup> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Reads the first table directly, so it needs a DataSet with at least one table; an
            // empty table yields an empty list.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 将dt转成modelist
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<DormeVo.Model.tc_rollback_backup> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.tc_rollback_backup> modelList = new List<DormeVo.Model.tc_rollback_backup>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.tc_rollback_backup model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Each row goes through the data layer's mapper, and rows mapped to null are
                    // left out.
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
