/*
 * Business layer for the pb_public_param table that forwards record operations to a data-access
 * object obtained once from DataAccess when the instance is built. Reads can go straight to the
 * database, through a per-record cache keyed by record id, or be turned into model lists row by
 * row. Looking up a parameter by name wraps the data-access lookup; when the name is not found, it
 * inserts a new row holding the given default, so the next lookup finds it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Maticsoft.Common;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// pb_public_param
	/// </summary>
	public class pb_public_param
	{
		/// <summary>
		/// Every method of the instance goes through this one data-access object, made by the
		/// factory when the instance is created; the concrete type behind the interface is chosen
		/// there.
		/// </summary>
		private readonly DormeVo.IDAL.Ipb_public_param dal=DormeVo.DALFactory.DataAccess.Createpb_public_param();
		public pb_public_param()
		{}
		#region  BasicMethod

        /// <summary>
        /// 获得最大记录号
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int recordid)
		{
			return dal.Exists(recordid);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(DormeVo.Model.pb_public_param model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.pb_public_param model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int recordid)
		{
			
			return dal.Delete(recordid);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string recordidlist )
		{
			return dal.DeleteList(recordidlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DormeVo.Model.pb_public_param GetModel(int recordid)
		{
			
			return dal.GetModel(recordid);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.pb_public_param GetModelByCache(int recordid)
		{
			
			// Each record has its own cache key. Example: recordid 7 uses the key
			// pb_public_paramModel-7, and a hit returns the cached object without touching the
			// database.
			string CacheKey = "pb_public_paramModel-" + recordid;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(recordid);
				try
				{
					if (objModel != null)
					{
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						// Only a non-null model is stored, so a missing record is queried again on
						// every call. The entry expires ModelCache minutes (a config integer)
						// after now. If the config read or cache write throws, the empty catch
						// swallows it and the model just read is still returned.
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// The result is null when the record was neither cached nor found.
			return (DormeVo.Model.pb_public_param)objModel;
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
		public List<DormeVo.Model.pb_public_param> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// Maps each row through the data layer's DataRowToModel and drops rows that map to null,
		/// so the list can be shorter than the table. An empty table gives an empty list, never
		/// null.
		/// </summary>
		public List<DormeVo.Model.pb_public_param> DataTableToList(DataTable dt)
		{
			List<DormeVo.Model.pb_public_param> modelList = new List<DormeVo.Model.pb_public_param>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DormeVo.Model.pb_public_param model;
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
        /// <summary>
        /// 根据参数名获取参数值
        /// </summary>
        public string GetValueByName(string name)
        {
            // Uses an empty string as the default, so an unknown name is stored with an empty
            // value and an empty string is returned.
            return GetValueByName(name, "");
        }

        /// <summary>
        /// 根据参数名获取参数值
        /// </summary>
        public string GetValueByName(string name, string defaultvalue)
        {
            string ret = "";
            bool bRet = false;
            // bRet tells whether the name was found; ret holds the stored value only when it was.
            ret = dal.GetValueByName(name, out bRet);
            try
            {
                // A missing name is stored with the default, which is then returned. Example:
                // GetValueByName("x","5") with no x row adds x=5 and returns "5", and later calls
                // read 5 from the table. The bool from Add is ignored, and if Add throws, the
                // catch leaves ret as the lookup returned it.
                if (bRet == false)
                {
                    DormeVo.Model.pb_public_param model = new DormeVo.Model.pb_public_param();
                    model.param_name = name;
                    model.param_value = defaultvalue;
                    Add(model);
                    ret = defaultvalue;
                }
            }
            catch { }
            return ret;
        }
        /// <summary>
        /// 根据参数名设置参数值
        /// </summary>
        public bool SetValueByName(string name, string value)
        {
            return dal.SetValueByName(name, value);
        }

	}
}
