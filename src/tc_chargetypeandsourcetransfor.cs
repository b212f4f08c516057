/*
 * Business layer for tc_chargetypeandsourcetransfor records that forwards every operation to a
 * data-access object created once from DataAccess. Single records can be served from a cache keyed
 * by RecordId. Model lists are built by mapping the first table of a query result through the data
 * layer's DataRowToModel, skipping rows that map to null.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Maticsoft.Common;
using DormeVo.Model;

namespace DormeVo.BLL
{
	/// <summary>
	/// tc_chargetypeandsourcetransfor
	/// </summary>
	public class tc_chargetypeandsourcetransfor
	{
		/// <summary>
		/// Created once per instance by the factory; every method uses it.
		/// </summary>
		private readonly DormeVo.IDAL.Itc_chargetypeandsourcetransfor dal=DormeVo.DALFactory.DataAccess.Createtc_chargetypeandsourcetransfor();
		public tc_chargetypeandsourcetransfor()
		{}
		#region  BasicMethod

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
		public bool Add(DormeVo.Model.tc_chargetypeandsourcetransfor model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_chargetypeandsourcetransfor model)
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
		public DormeVo.Model.tc_chargetypeandsourcetransfor GetModel(int RecordId)
		{
			
			return dal.GetModel(RecordId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.tc_chargetypeandsourcetransfor GetModelByCache(int RecordId)
		{
			
			// Example: RecordId 4 uses the key tc_chargetypeandsourcetransforModel-4. A miss reads
			// the database and caches only a non-null model for ModelCache minutes (a config
			// integer), and any error while caching is swallowed.
			string CacheKey = "tc_chargetypeandsourcetransforModel-" + RecordId;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(RecordId);
				try
				{
					if (objModel != null)
					{
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (DormeVo.Model.tc_chargetypeandsourcetransfor)objModel;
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
		public List<DormeVo.Model.tc_chargetypeandsourcetransfor> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// An empty table yields an empty list. Rows for which DataRowToModel returns null are
		/// skipped, so list positions need not match row positions.
		/// </summary>
		public List<DormeVo.Model.tc_chargetypeandsourcetransfor> DataTableToList(DataTable dt)
		{
			List<DormeVo.Model.tc_chargetypeandsourcetransfor> modelList = new List<DormeVo.Model.tc_chargetypeandsourcetransfor>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DormeVo.Model.tc_chargetypeandsourcetransfor model;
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

		#endregion  BasicMethod

	}
}
