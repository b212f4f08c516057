/*
 * Delegates department-vehicle records to a data-access object made by the factory. On top of
 * plain delegation it adds lookups and deletes keyed by department id or car code, a record count,
 * paged reads and a cached single-record read. List reads take the DAL's DataSet, convert its
 * first table row by row through the DAL's row mapper, and drop rows that map to null.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Maticsoft.Common;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// 业务逻辑类tc_deptcarinfo 的摘要说明。
	/// </summary>
	public class tc_deptcarinfo
	{
		/// <summary>
		/// Created once per instance by the factory; every method in this class goes through it.
		/// </summary>
		private readonly DormeVo.IDAL.Itc_deptcarinfo dal=DormeVo.DALFactory.DataAccess.Createtc_deptcarinfo();
		public tc_deptcarinfo()
		{}
		#region  成员方法

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int RecordId)
		{
			return dal.Exists(RecordId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(DormeVo.Model.tc_deptcarinfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_deptcarinfo model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int RecordId)
		{
			
			return dal.Delete(RecordId);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string RecordIdlist )
		{
			return dal.DeleteList(RecordIdlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DormeVo.Model.tc_deptcarinfo GetModel(int RecordId)
		{
			
			return dal.GetModel(RecordId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.tc_deptcarinfo GetModelByCache(int RecordId)
		{
			// For example, RecordId 7 gives the key "tc_deptcarinfoModel-7"; the prefix keeps
			// these keys apart from other entity caches.
			string CacheKey = "tc_deptcarinfoModel-" + RecordId;
			object objModel = DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// Errors while loading reach the caller; only a failure while caching is
				// swallowed.
				objModel = dal.GetModel(RecordId);
				try
				{
					// Null results are not cached, so lookups of a missing id reach the database
					// each time.
					if (objModel != null)
					{
						int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
						// The entry expires ModelCache minutes after it is stored, and reads do
						// not extend it.
						DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (DormeVo.Model.tc_deptcarinfo)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得对象列表
		/// </summary>
		public List<DormeVo.Model.tc_deptcarinfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Precondition: GetList must return a non-null DataSet with at least one table,
			// because Tables[0] is read without a check.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable转换成对象集合
		/// </summary>
		public List<DormeVo.Model.tc_deptcarinfo> DataTableToList(DataTable dt)
		{
			List<DormeVo.Model.tc_deptcarinfo> modelList = new List<DormeVo.Model.tc_deptcarinfo>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DormeVo.Model.tc_deptcarinfo model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = dal.DataRowToModel(dt.Rows[n]);
					// A row that maps to null is left out instead of being added as a null entry.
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
		/// 获取总记录数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// strWhere goes to the DAL unchanged, so the caller does any quoting of values inside
			// it.
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// The arguments go to the DAL as given, and the DAL decides how the start and end
			// indexes bound the page.
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}

        /// <summary>
        /// 根据DeptId得到对象
        /// </summary>
        public DormeVo.Model.tc_deptcarinfo GetModelByDeptId(int DeptId)
        {
            return dal.GetModelByDeptId(DeptId);
        }

        /// <summary>
        /// 根据车牌号得到对象
        /// </summary>
        public DormeVo.Model.tc_deptcarinfo GetModelByCarCode(string CarCode)
        {
            // CarCode is passed through unchanged, and no quote doubling is done at this layer.
            return dal.GetModelByCarCode(CarCode);
        }

        /// <summary>
        /// 根据车牌号判断是否已经存在
        /// </summary>
        public bool IsExist_CarCode(string CarCode)
        {
            // A true result tells callers they can use GetModelByCarCode or DeleteByCarCode with
            // this code.
            return dal.IsExist_CarCode(CarCode);
        }

        /// <summary>
        /// 根据部门ID删除车辆信息
        /// </summary>
        public bool DeleteByDeptId(int DeptId)
        {

            // Deletes by department id, not by RecordId; the result is the DAL's success flag.
            return dal.DeleteByDeptId(DeptId);
        }

        /// <summary>
        /// 根据车牌删除车辆信息
        /// </summary>
        public bool DeleteByCarCode(string CarCode)
        {
            // Deletes by car code, not by RecordId, and the code is passed to the DAL unchanged.
            return dal.DeleteByCarCode(CarCode);
        }

		#endregion  成员方法
	}
}
