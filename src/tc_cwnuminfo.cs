/*
 * Keeps the car park's space counts (total, occupied and free) in a stored row and adjusts them as
 * vehicles enter or leave. Both Edit_ParkingNumber overloads load every row, work on the first one
 * only, change the occupied and free counts, cap free spaces at the total, and write the row back.
 * Get_CwModel reads that same first row. Unlike the sibling classes, rows are mapped to models
 * here field by field rather than by the data layer.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.IDAL;
using DormeVo.DALFactory;
using DormeVo.Model;
namespace DormeVo.BLL{
	/// <summary>
	/// 车位数
	/// </summary>
	public class tc_cwnuminfo
	{
		/// <summary>
		/// One factory-made data-access object shared by all methods of the instance.
		/// </summary>
		private readonly DormeVo.IDAL.Itc_cwnuminfo dal=DormeVo.DALFactory.DataAccess.Createtc_cwnuminfo();
		public tc_cwnuminfo()
		{}

		/// <summary>
		/// 入场、出场后的停车数修改（停车数=停车数+1，剩余车位=已定车位-停车数）
		/// </summary>
		/// <param name="InOrOut">0入场、其他出场</param>
		public void Edit_ParkingNumber(int InOrOut)
		{
            // An empty filter loads all rows, but only the first is treated as the counter row. If
            // the list is null or empty, nothing is changed or saved.
            List<Model.tc_cwnuminfo> models = GetModelList("");

            if (models != null && models.Count > 0)
            {
                Model.tc_cwnuminfo cwModel = models[0];

                // Entry example with CountCw 100, StopedCw 40, PrepCw 60: StopedCw becomes 41 and
                // PrepCw 59. When PrepCw is already 0 it stays 0 instead of going negative.
                if (InOrOut == 0)
                {
                    cwModel.StopedCw = cwModel.StopedCw + 1;
                    if (cwModel.PrepCw > 0)
                        cwModel.PrepCw = cwModel.PrepCw - 1;
                }
                else
                {
                    // Exit example from 41 occupied, 59 free, 100 total: StopedCw drops to 40, and
                    // since 100 > 40, PrepCw rises to 60. The occupied count is not taken below 0.
                    if (cwModel.StopedCw > 0)
                        cwModel.StopedCw = cwModel.StopedCw - 1;
                    if (cwModel.CountCw > cwModel.StopedCw)
                        cwModel.PrepCw = cwModel.PrepCw + 1;
                }
                // After either branch, free spaces are capped at the total, e.g. PrepCw 101 with
                // CountCw 100 becomes 100.
                if (cwModel.PrepCw > cwModel.CountCw)
                    cwModel.PrepCw = cwModel.CountCw;
                // This overload does not check whether the save succeeded.
                Update(cwModel);
            }
		}

        /// <summary>
        /// 入场、出场后的停车数修改（停车数=停车数+1，剩余车位=已定车位-停车数）
        /// </summary>
        /// <param name="InOrOut">0入场、其他出场</param>
        public bool Edit_ParkingNumber(int InOrOut, out int PreCount)
        {
            // With no counter row, ret stays false and PreCount stays 0, so the caller sees a
            // failed update and zero free spaces.
            bool ret = false;
            PreCount = 0;
            List<Model.tc_cwnuminfo> models = GetModelList("");

            if (models != null && models.Count > 0)
            {
                Model.tc_cwnuminfo cwModel = models[0];

                if (InOrOut == 0)
                {
                    cwModel.StopedCw = cwModel.StopedCw + 1;
                    if (cwModel.PrepCw > 0)
                        cwModel.PrepCw = cwModel.PrepCw - 1;
                }
                else
                {
                    if (cwModel.StopedCw > 0)
                        cwModel.StopedCw = cwModel.StopedCw - 1;
                    if (cwModel.CountCw > cwModel.StopedCw)
                        cwModel.PrepCw = cwModel.PrepCw + 1;
                }

                // Like the void overload, this one caps free spaces at the total, so PreCount
                // never exceeds CountCw.
                if (cwModel.PrepCw > cwModel.CountCw)
                    cwModel.PrepCw = cwModel.CountCw;

                // PreCount is set before the save, so it holds the computed free count even when
                // Update returns false.
                PreCount = cwModel.PrepCw;

                ret = Update(cwModel);
            }
            return ret;
        }
        /// <summary>
        /// 功能描述：获取车位状态
        /// </summary>
        public DormeVo.Model.tc_cwnuminfo Get_CwModel()
        {

            // Returns null when there is no dataset, no table or no rows. Otherwise it returns the
            // first mapped row.
            DataSet ds = GetAllList();
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                List<DormeVo.Model.tc_cwnuminfo> modelList = DataTableToList(ds.Tables[0]);
                if (modelList.Count > 0)
                {
                    return modelList[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

        }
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
		public bool Exists(int RecordId)
		{
			return dal.Exists(RecordId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DormeVo.Model.tc_cwnuminfo model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_cwnuminfo model)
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
		public DormeVo.Model.tc_cwnuminfo GetModel(int RecordId)
		{
			
			return dal.GetModel(RecordId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.tc_cwnuminfo GetModelByCache(int RecordId)
		{
			
			string CacheKey = "tc_cwnuminfoModel-" + RecordId;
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
			return (DormeVo.Model.tc_cwnuminfo)objModel;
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
        public List<DormeVo.Model.tc_cwnuminfo> GetModelList(string strWhere)
        {
            // Returns null when the data layer gives no dataset or no tables, and an empty list
            // when the first table has no rows. Callers have to handle both cases.
            DataSet ds = dal.GetList(strWhere);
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
		/// 获得数据列表
		/// </summary>
		public List<DormeVo.Model.tc_cwnuminfo> DataTableToList(DataTable dt)
		{
            List<DormeVo.Model.tc_cwnuminfo> modelList = new List<DormeVo.Model.tc_cwnuminfo>();
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0)
			{
				DormeVo.Model.tc_cwnuminfo model;
				for (int n = 0; n < rowsCount; n++)
				{
                    model = new DormeVo.Model.tc_cwnuminfo();
					// Each column is parsed only when its cell converts to non-empty text. A
					// DBNull cell converts to an empty string and is skipped, leaving the field at
					// 0. Text such as "12.5" makes int.Parse throw.
					if(dt.Rows[n]["RecordId"]!=null && dt.Rows[n]["RecordId"].ToString() !="")
					{
						model.RecordId=int.Parse(dt.Rows[n]["RecordId"].ToString());
					}
					if(dt.Rows[n]["CountCw"]!=null && dt.Rows[n]["CountCw"].ToString() !="")
					{
						model.CountCw=int.Parse(dt.Rows[n]["CountCw"].ToString());
					}
					if(dt.Rows[n]["StopedCw"]!=null && dt.Rows[n]["StopedCw"].ToString() !="")
					{
						model.StopedCw=int.Parse(dt.Rows[n]["StopedCw"].ToString());
					}
					if(dt.Rows[n]["PrepCw"]!=null && dt.Rows[n]["PrepCw"].ToString() !="")
					{
						model.PrepCw=int.Parse(dt.Rows[n]["PrepCw"].ToString());
					}

					// Every row is added, so the list always has one model per table row.
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得全部数据列表
		/// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }
		#endregion  BasicMethod
	}
}
