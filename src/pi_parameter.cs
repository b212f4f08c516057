/*
 * Business-layer wrapper for the parameter-setting records. Each instance holds one data-access
 * object from the factory, and nearly every method passes its call straight to it. GetModelByCache
 * adds a read-through cache keyed by record id. GetModelList and DataTableToList turn the DataSet
 * from GetList into typed models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// 参数设置
	/// </summary>
	public class pi_parameter
	{
		/// <summary>
		/// Created once per instance; every method below goes through this object, so behaviour on
		/// missing rows or bad conditions is whatever it does.
		/// </summary>
		private readonly DormeVo.IDAL.Ipi_parameter dal=DALFactory.DataAccess.Createpi_parameter();
		public pi_parameter()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到数据库中最大的ID编号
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
		public bool Add(DormeVo.Model.pi_parameter model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.pi_parameter model)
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
			return dal.DeleteList(RecordIDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DormeVo.Model.pi_parameter GetModel(int RecordID)
		{
			
			return dal.GetModel(RecordID);
		}
        /// <summary>
        /// 得到可能的父类(为默认的choice)
        /// </summary>
        public List<string> GetPossibleParentName(string strWhere)
        {
            return dal.GetPossibleParentName(strWhere);
        }
		/// <summary>
		/// 得到一个对象实体，从缓存
		/// </summary>
		public DormeVo.Model.pi_parameter GetModelByCache(int RecordID)
		{
			
			// Key is the type prefix plus the id, so id 7 gives "pi_parameterModel-7"; other
			// classes use their own prefixes and do not collide.
			string CacheKey = "pi_parameterModel-" + RecordID;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			// On a hit the cached object is returned without touching the database, so changes
			// made through Update do not show until the entry expires.
			if (objModel == null)
			{
				// A null result is never stored, so a missing id reaches the data layer on every
				// call.
				objModel = dal.GetModel(RecordID);
				try
				{
					if (objModel != null)
					{
						// The lifetime comes from the ModelCache config value in minutes, with a
						// zero sliding span; a failure reading it or caching is swallowed and the
						// fresh model is still returned.
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (DormeVo.Model.pi_parameter)objModel;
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
		public List<DormeVo.Model.pi_parameter> GetModelList(string strWhere)
		{
			// Returns null when the data layer gives no DataSet or no tables, but an empty list
			// when the first table has no rows, so callers must handle both.
			DataSet ds = dal.GetList(strWhere);
            if (ds != null && ds.Tables.Count > 0) return DataTableToList(ds.Tables[0]);
            else return null;
		}
		/// <summary>
		/// Converts each row with the data layer's DataRowToModel and drops rows that map to null,
		/// so the list can be shorter than dt.Rows.
		/// </summary>
		public List<DormeVo.Model.pi_parameter> DataTableToList(DataTable dt)
		{
			List<DormeVo.Model.pi_parameter> modelList = new List<DormeVo.Model.pi_parameter>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DormeVo.Model.pi_parameter model;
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
			// Delegates to GetList with an empty condition string.
			return GetList("");
		}

		/// <summary>
		/// 获得查询分页数据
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
			return dal.GetListByPage(strWhere, orderby,startIndex,endIndex);
		}

		#endregion  BasicMethod
        /// <summary>
        /// 独立出来如果表不存在就创建
        /// </summary>
        public void CreateTableIfNotExist()
        {
            // Kept outside the generated region; it only forwards to the data layer, which decides
            // how the table is checked and created.
            dal.CreateTableIfNotExist();
        }
    }
}
