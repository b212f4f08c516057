/*
 * Business-layer access to the dictionary conversion table, which maps an old value to a new value
 * under a named conversion. Most methods forward to a factory-made data-access object. GetNewValue
 * wraps the lookup by name and old value and returns an empty string when nothing maps.
 * GetModelByCache adds a read-through cache keyed by record id.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// 字典转换表
	/// </summary>
	public class tc_dictionaryconvert
	{
		/// <summary>
		/// Every read and write in this class goes through this one data-access object.
		/// </summary>
		private readonly DormeVo.IDAL.Itc_dictionaryconvert dal=DALFactory.DataAccess.Createtc_dictionaryconvert();
		public tc_dictionaryconvert()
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
		public bool Add(DormeVo.Model.tc_dictionaryconvert model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_dictionaryconvert model)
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
		public DormeVo.Model.tc_dictionaryconvert GetModel(int RecordId)
		{
			
			return dal.GetModel(RecordId);
		}
		/// <summary>
		/// Looks up the record for the conversion name and old value through
		/// GetModelByNameAndoldValue.
		/// </summary>
		public string GetNewValue(string ConvertName, string OldValue)
		{
			DormeVo.Model.tc_dictionaryconvert model = GetModelByNameAndoldValue(ConvertName, OldValue);
			if (model != null)
			{
				return model.NewValue;
			}
			else
			{
				// No mapping gives an empty string rather than null, so callers cannot tell a
				// missing mapping from one whose NewValue is empty.
				return string.Empty;
			}
		}
        public DormeVo.Model.tc_dictionaryconvert GetModelByNameAndoldValue(string ConvertName, string OldValue)
        {

            return dal.GetModelByNameAndoldValue(ConvertName, OldValue);
        }
		/// <summary>
		/// 得到一个对象实体，从缓存
		/// </summary>
		public DormeVo.Model.tc_dictionaryconvert GetModelByCache(int RecordId)
		{
			
			// Cache key is the type prefix plus RecordId; only non-null models are stored, for the
			// ModelCache config value in minutes.
			string CacheKey = "tc_dictionaryconvertModel-" + RecordId;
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
			return (DormeVo.Model.tc_dictionaryconvert)objModel;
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
		public List<DormeVo.Model.tc_dictionaryconvert> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
            // Maps the first table of the DataSet returned for the condition.
            return DataTableToList(ds.Tables[0]);
			
		}
		public List<DormeVo.Model.tc_dictionaryconvert> DataTableToList(DataTable dt)
		{
			List<DormeVo.Model.tc_dictionaryconvert> modelList = new List<DormeVo.Model.tc_dictionaryconvert>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DormeVo.Model.tc_dictionaryconvert model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Rows that map to null are left out of the list.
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

		#endregion  BasicMethod
	}
}
