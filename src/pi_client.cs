/*
 * Business-layer wrapper for client records that forwards each call to one data-access object,
 * which the factory creates when the instance is built. It adds two things of its own: a
 * cache-first single-record lookup, and conversion of a query's first table into a list of models.
 * Callers choose rows with raw where-clause text, which is passed unchanged to the data layer.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.IDAL;
using DormeVo.DALFactory;
using DormeVo.Model;
namespace DormeVo.BLL{
	/// <summary>
	/// 客户端信息
	/// </summary>
	public class pi_client
	{
		/// <summary>
		/// Built once per instance and used by every method below, so the concrete store depends
		/// entirely on what the factory returns.
		/// </summary>
		private readonly DormeVo.IDAL.Ipi_client dal=DormeVo.DALFactory.DataAccess.Createpi_client();
		public pi_client()
		{}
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
		public bool Exists(int RecordID)
		{
			return dal.Exists(RecordID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(DormeVo.Model.pi_client model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.pi_client model)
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
		public bool DeleteList(string RecordIDlist )
		{
			return dal.DeleteList(RecordIDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DormeVo.Model.pi_client GetModel(int RecordID)
		{
			
			return dal.GetModel(RecordID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.pi_client GetModelByCache(int RecordID)
		{
			
			// The key is a table prefix plus the ID, e.g. ID 7 gives "pi_clientModel-7", so this
			// table's entries never collide with other tables' cached models.
			string CacheKey = "pi_clientModel-" + RecordID;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// On a cache miss the record is read from the data layer. A null result is not
				// stored, so every lookup of a missing ID goes back to the store.
				objModel = dal.GetModel(RecordID);
				try
				{
					if (objModel != null)
					{
						// The lifetime in minutes comes from the ModelCache setting and is used as
						// an absolute expiry with a zero sliding span. Any exception while reading
						// the setting or storing the entry is swallowed, so the freshly read model
						// is still returned, just uncached.
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (DormeVo.Model.pi_client)objModel;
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
        public List<DormeVo.Model.pi_client> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the returned dataset is converted; any further tables are
            // ignored.
            return DataTableToList(ds.Tables[0]);
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<DormeVo.Model.pi_client> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.pi_client> modelList = new List<DormeVo.Model.pi_client>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.pi_client model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Row mapping is left to the data layer. Rows it maps to null are skipped, so
                    // the list can be shorter than the table, and an empty table gives an empty
                    // list rather than null.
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
		/// 获得全部数据列表
		/// </summary>
        public DataSet GetAllList()
        {
            // Uses an empty filter string to ask the data layer for the full list.
            return GetList("");
        }
		#endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获得总记录数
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
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
        /// <summary>
        /// 创建表（如果不存在）
        /// </summary>
        public void CreateTableIfNotExist()
        {
            dal.CreateTableIfNotExist();
        }
        #endregion  ExtensionMethod
	}
}
