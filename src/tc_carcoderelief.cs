/*
 * Forwards relief-record operations to a data-access object made by the factory, and adds a cached
 * single-record read and a query that totals relief hours for a car code. GetReliefHourByCarCode
 * builds a filter string and passes it to GetModelList. GetModelList takes the first table of the
 * DAL's DataSet and converts it row by row through DataTableToList and the DAL's row mapper. The
 * totalling loop then sums the hours and collects record and operator ids from the resulting
 * models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Maticsoft.Common;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// tc_carcoderelief
	/// </summary>
	public class tc_carcoderelief
	{
		/// <summary>
		/// Created once per instance by the factory, and every data method below delegates to it,
		/// so the concrete store is chosen by the factory and not by this class.
		/// </summary>
		private readonly DormeVo.IDAL.Itc_carcoderelief dal = DormeVo.DALFactory.DataAccess.Createtc_carcoderelief();
		public tc_carcoderelief()
		{}
        #region BasicMethod

        /// <summary>
        /// 根据车牌号获取免费时间
        /// </summary>
        public int GetReliefHourByCarCode( string CarCode,DateTime InTime,out List<int> listID,
            out List<int> listOperatorID)
        {
            // Both out lists are assigned before any query, so callers get empty lists, not null,
            // when nothing matches or GetModelList returns null.
            listID = new List<int>();
            listOperatorID = new List<int>();
            int reliefHour = 0;
            // Single quotes in the car code are doubled so the value stays inside its SQL literal,
            // and a null code becomes an empty string. Only records with operationDate strictly
            // after InTime qualify, and InTime is inserted in its default string form.
            string strWhere = "CarCode='" + (CarCode ?? "").Replace("'", "''") + "' and operationDate>'" + InTime + "'";
            List<DormeVo.Model.tc_carcoderelief> reliefList = GetModelList(strWhere);
            if (reliefList != null && reliefList.Count > 0)
            {
                foreach (DormeVo.Model.tc_carcoderelief relief in reliefList)
                {
                    // Hours are summed and ids are appended in the same pass, so listID[i] and
                    // listOperatorID[i] describe the same record. For example, two records of 2
                    // and 3 hours give a return of 5 and two entries in each list.
                    reliefHour += relief.reliefHour;
                    listID.Add(relief.RecordID);
                    listOperatorID.Add(relief.operatorID);
                }
            }

            // Returns 0 when no record qualifies.
            return reliefHour;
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
		public int Add(DormeVo.Model.tc_carcoderelief model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_carcoderelief model)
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
		public DormeVo.Model.tc_carcoderelief GetModel(int RecordID)
		{
			return dal.GetModel(RecordID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.tc_carcoderelief GetModelByCache(int RecordID)
		{
			
			// The key joins a per-class prefix with the id, so RecordID 42 gives
			// "tc_carcodereliefModel-42" and does not collide with keys of other entity classes.
			string CacheKey = "tc_carcodereliefModel-" + RecordID;
			object objModel = DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// Load failures reach the caller; only a failure while caching is swallowed, so
				// null means a missing record.
				objModel = dal.GetModel(RecordID);
				try
				{
					// Only non-null results are stored, so a record that is missing is queried
					// again on every call.
					if (objModel != null)
					{
						int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
						// Sets an absolute expiry of ModelCache minutes from now, and
						// TimeSpan.Zero means no sliding renewal when the entry is read.
						DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (DormeVo.Model.tc_carcoderelief)objModel;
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
		public List<DormeVo.Model.tc_carcoderelief> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Returns null rather than an empty list when the DAL gives no DataSet or no table; an
			// empty table gives an empty list.
			if (ds != null && ds.Tables.Count > 0)
			{
				return DataTableToList(ds.Tables[0]);
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 将DataTable转换成对象集合
		/// </summary>
		public List<DormeVo.Model.tc_carcoderelief> DataTableToList(DataTable dt)
		{
			List<DormeVo.Model.tc_carcoderelief> modelList = new List<DormeVo.Model.tc_carcoderelief>();
			// Rows that the DAL maps to null are skipped, so the list can be shorter than the
			// table.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DormeVo.Model.tc_carcoderelief model;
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
        #endregion BasicMethod
	}
}
