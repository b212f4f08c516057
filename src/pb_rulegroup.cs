/*
 * Business layer for pb_rulegroup records: existence checks, add, update, delete and upload-state
 * changes are forwarded to a data-access object built once from DataAccess. Single records can be
 * read through a cache keyed by RecordId. For lists, the data layer runs the query and returns a
 * DataSet, and each row of its first table is mapped into a model here, column by column, rather
 * than by the data layer. GetModelList returns null, not an empty list, when the query yields no
 * DataSet or no table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Maticsoft.Common;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// pb_rulegroup
	/// </summary>
	public class pb_rulegroup
	{
		/// <summary>
		/// Created once per instance by the factory; all database work in this class goes through
		/// it.
		/// </summary>
		private readonly DormeVo.IDAL.Ipb_rulegroup dal=DormeVo.DALFactory.DataAccess.Createpb_rulegroup();
		public pb_rulegroup()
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
		public bool Add(DormeVo.Model.pb_rulegroup model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.pb_rulegroup model)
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
		public DormeVo.Model.pb_rulegroup GetModel(int RecordId)
		{
			
			return dal.GetModel(RecordId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.pb_rulegroup GetModelByCache(int RecordId)
		{
			
			// Example: RecordId 12 uses the key pb_rulegroupModel-12. On a miss the database is
			// read, and only a non-null model is cached, expiring ModelCache minutes (a config
			// integer) after now. Errors reading the config or writing the cache are swallowed, so
			// the freshly read model is still returned.
			string CacheKey = "pb_rulegroupModel-" + RecordId;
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
			return (DormeVo.Model.pb_rulegroup)objModel;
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
		public List<DormeVo.Model.pb_rulegroup> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
            // Null means no DataSet or no table came back; a first table with no rows instead
            // yields an empty list.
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
		/// Builds one model per row and never skips a row. A column is copied only when its text is
		/// non-empty. A database null arrives as DBNull, which is not null but converts to an empty
		/// string, so such fields keep their model defaults. Every named column must exist in the
		/// table or the row indexer throws, and numeric or date text that fails to parse throws out
		/// of the whole call.
		/// </summary>
		public List<DormeVo.Model.pb_rulegroup> DataTableToList(DataTable dt)
		{
			List<DormeVo.Model.pb_rulegroup> modelList = new List<DormeVo.Model.pb_rulegroup>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DormeVo.Model.pb_rulegroup model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new DormeVo.Model.pb_rulegroup();
					if(dt.Rows[n]["RecordId"]!=null && dt.Rows[n]["RecordId"].ToString()!="")
					{
						model.RecordId=int.Parse(dt.Rows[n]["RecordId"].ToString());
					}
					if(dt.Rows[n]["GroupName"]!=null && dt.Rows[n]["GroupName"].ToString()!="")
					{
					model.GroupName=dt.Rows[n]["GroupName"].ToString();
					}
					if(dt.Rows[n]["RuleSet"]!=null && dt.Rows[n]["RuleSet"].ToString()!="")
					{
					model.RuleSet=dt.Rows[n]["RuleSet"].ToString();
					}
					if(dt.Rows[n]["CreatePeople"]!=null && dt.Rows[n]["CreatePeople"].ToString()!="")
					{
						model.CreatePeople=int.Parse(dt.Rows[n]["CreatePeople"].ToString());
					}
					if(dt.Rows[n]["CreateDate"]!=null && dt.Rows[n]["CreateDate"].ToString()!="")
					{
						model.CreateDate=DateTime.Parse(dt.Rows[n]["CreateDate"].ToString());
					}
					if(dt.Rows[n]["UpdatePeople"]!=null && dt.Rows[n]["UpdatePeople"].ToString()!="")
					{
						model.UpdatePeople=int.Parse(dt.Rows[n]["UpdatePeople"].ToString());
					}
					if(dt.Rows[n]["UpdateDate"]!=null && dt.Rows[n]["UpdateDate"].ToString()!="")
					{
						model.UpdateDate=DateTime.Parse(dt.Rows[n]["UpdateDate"].ToString());
					}
					if(dt.Rows[n]["IsDelete"]!=null && dt.Rows[n]["IsDelete"].ToString()!="")
					{
						// Only the exact text "1" counts as deleted; "true" or any other non-empty
						// value sets false.
						model.IsDelete=(dt.Rows[n]["IsDelete"].ToString()=="1");
					}
					if(dt.Rows[n]["data_source"]!=null && dt.Rows[n]["data_source"].ToString()!="")
					{
						model.data_source=int.Parse(dt.Rows[n]["data_source"].ToString());
					}
					if(dt.Rows[n]["source_id"]!=null && dt.Rows[n]["source_id"].ToString()!="")
					{
					model.source_id=dt.Rows[n]["source_id"].ToString();
					}
                    if (dt.Rows[n]["IsUpload"]!=null && dt.Rows[n]["IsUpload"].ToString()!="")
                    {
                        // Both "1" and any casing of "true" give true, so an integer 1 and a
                        // Boolean value (whose text is "True") both map to true. Any other
                        // non-empty text sets false, and an empty cell leaves the default.
                        if ((dt.Rows[n]["IsUpload"].ToString() == "1") || (dt.Rows[n]["IsUpload"].ToString().ToLower() == "true"))
                        {
                            model.IsUpload = true;
                        }
                        else
                        {
                            model.IsUpload = false;
                        }
                    }
					modelList.Add(model);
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
        /// 更新上传状态
        /// </summary>
        public bool UpdateUploadState(int recordID,bool IsUpload)
        {
            return dal.UpdateUploadState(recordID, IsUpload);
        }

		#endregion  BasicMethod

	}
}
