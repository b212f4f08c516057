/*
 * Records vehicles whose exit was flagged as abnormal, one record per plate and entry time, and
 * finds or removes them by channel, entry time or exit time. The argument-based Add is an upsert:
 * it looks for an existing record by plate and entry time and fills it from the arguments, the
 * channel's charge rule, the registered user's name and the matching entry record ID. It then
 * inserts or updates depending on whether a record ID was found. Lookups build where-clause text
 * with single quotes doubled and pass it through GetModelList, and a second data object runs paged
 * stored-procedure queries.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using DormeVo.IDAL;
using DormeVo.DALFactory;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// 出场异常
	/// </summary>
	public class tc_usercrdtmout_anomaly
	{
		/// <summary>
		/// dal serves this table, while dalRecord only runs the paged stored-procedure query used
		/// by Get_RecordPage.
		/// </summary>
		private readonly DormeVo.IDAL.Itc_usercrdtmout_anomaly dal=DormeVo.DALFactory.DataAccess.Createtc_usercrdtmout_anomaly();
		private readonly DormeVo.IDAL.Ipb_GetDataByStoredProcedure dalRecord = DormeVo.DALFactory.DataAccess.Createtc_GetDataByStoredProcedure();
		public tc_usercrdtmout_anomaly()
		{}
		#region  BasicMethod
        /// <summary>
        /// 添加出场记录
        /// </summary>
        public bool Add(int ChannelID, string CarCode, string ImagePath, int ChargeRuleID, DateTime InTime, DateTime outTime, Decimal ChargeMoney, int OperatorID)
        {
            bool ret = false;
            // Looking up by plate and entry time first means repeated calls for the same stay
            // overwrite one record instead of adding another.
            Model.tc_usercrdtmout_anomaly model = GetModelByInTime(CarCode, InTime);
            if (model == null)
            {
                model = new Model.tc_usercrdtmout_anomaly();
            }
            model.CarCode = CarCode;
            model.ChannelID = ChannelID;

            // The channel is read on every call, but its value is only used when ChargeRuleID is
            // 0.
            tc_channel bllChannel = new tc_channel();
            Model.tc_channel channelModel = bllChannel.GetModel(ChannelID);

            // A ChargeRuleID of 0 means "use the channel's rule"; if the channel is not found,
            // rule 1 is stored.
            if (ChargeRuleID == 0)
            {
                if (channelModel != null)
                {
                    model.ChargeRuleID = channelModel.ChargeRuleID;
                }
                else
                {
                    model.ChargeRuleID = 1;
                }
            }
            else
            {
                model.ChargeRuleID = ChargeRuleID;
            }

            tc_userinfo bllUser = new tc_userinfo();
            Model.tc_userinfo userModel = bllUser.GetModelByCarCode(CarCode);
            // Plates with no registered user get a fixed placeholder user name.
            model.UserName = userModel == null ? "临时用户" : userModel.UserName;
            model.ImagePath = ImagePath;
            model.OutCrdtm = outTime;
            model.InTime = InTime;
            model.ChargeMoney = ChargeMoney;
            model.OperatorID = OperatorID;

            tc_usercrdtm bllRecord = new tc_usercrdtm();

            string carCode = CarCode;
            // For a plate string such as "A>B", only the last segment "B" is used to find the
            // entry record, while the stored CarCode keeps the full "A>B".
            string[] carCodes = CarCode.Split('>');
            if (carCodes.Length > 1)
                carCode = carCodes[carCodes.Length - 1];
            model.InRecordId = bllRecord.Get_InIDByCarCode(carCode, InTime);

            // RecordID 0 means the model was newly created above, so it is inserted. The insert
            // counts as success only when the returned value is positive; otherwise the existing
            // record is updated.
            if (model.RecordID == 0)
            {
                if (this.Add(model) > 0)
                    ret = true;
            }
            else
            {
                ret = this.Update(model);
            }
            return ret;
        }

        /// <summary>
        /// The record is found by car code and entry time, and deleted only if it belongs to the
        /// given channel.
        /// </summary>
        public bool DeleteByChannelID(int ChannelID, string CarCode, DateTime InTime)
        {
            bool ret = false;
            Model.tc_usercrdtmout_anomaly model = GetModelByInTime(CarCode, InTime);
            // A record found on another channel is left in place and false is returned.
            if (model != null && model.ChannelID == ChannelID)
            {
                ret = this.Delete(model.RecordID);
            }
            return ret;
        }

        public Model.tc_usercrdtmout_anomaly GetModelByInTime(string CarCode, DateTime InTime)
        {
            Model.tc_usercrdtmout_anomaly model = null;
            // Single quotes in the plate are doubled and a null plate becomes empty text. InTime
            // is inserted through its default ToString, which follows the current culture's date
            // format, so matching depends on the store reading that text as the same time. Only
            // the first match is returned.
            List<Model.tc_usercrdtmout_anomaly> models = GetModelList("CarCode='" + (CarCode ?? "").Replace("'", "''") + "' and InTime='" + InTime + "'");
            if (models != null && models.Count > 0)
            {
                model = models[0];
            }
            return model;
        }

        /// <summary>
        /// 根据出场时间删除指定通道的出场异常记录
        /// </summary>
        /// <param name="ChannelID"></param>
        /// <param name="CarCode"></param>
        /// <param name="OutCrdtm"></param>
        public bool DeleteByOutCrdtm(int ChannelID, string CarCode, DateTime OutCrdtm)
        {
            bool ret = false;
            Model.tc_usercrdtmout_anomaly model = GetModelByOutCrdtm(CarCode, OutCrdtm);
            // As with DeleteByChannelID, only a record on the given channel is deleted.
            if (model != null && model.ChannelID == ChannelID)
            {
                ret = this.Delete(model.RecordID);
            }
            return ret;
        }

        public Model.tc_usercrdtmout_anomaly GetModelByOutCrdtm(string CarCode, DateTime OutCrdtm)
        {
            Model.tc_usercrdtmout_anomaly model = null;
            // Same matching rules as GetModelByInTime, applied to the exit time instead of the
            // entry time.
            List<Model.tc_usercrdtmout_anomaly> models = GetModelList("CarCode='" + (CarCode ?? "").Replace("'", "''") + "' and OutCrdtm='" + OutCrdtm + "'");
            if (models != null && models.Count > 0)
            {
                model = models[0];
            }
            return model;
        }

        /// <summary>
        /// 上传成功后，修改上传状态标识
        /// </summary>
        public bool UpdateUploadState(int recordID, bool IsUpload)
        {
            // Forwards the flag change for one record ID to the data layer and returns its result.
            return dal.UpdateUploadState(recordID, IsUpload);
        }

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
		public int Add(DormeVo.Model.tc_usercrdtmout_anomaly model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_usercrdtmout_anomaly model)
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
		public DormeVo.Model.tc_usercrdtmout_anomaly GetModel(int RecordID)
		{
			
			return dal.GetModel(RecordID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.tc_usercrdtmout_anomaly GetModelByCache(int RecordID)
		{
			
			string CacheKey = "tc_usercrdtmout_anomalyModel-" + RecordID;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(RecordID);
				try
				{
					if (objModel != null)
					{
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						// The expiry is ModelCache minutes ahead. Failures while caching are
						// swallowed, and null models are never cached.
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (DormeVo.Model.tc_usercrdtmout_anomaly)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string orderby)
		{
			return dal.GetList(Top,strWhere,orderby);
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DormeVo.Model.tc_usercrdtmout_anomaly> GetModelList(string strWhere)
        {
            // Returns null when there is no dataset or no table, and an empty list when the table
            // is empty.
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
        public List<DormeVo.Model.tc_usercrdtmout_anomaly> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.tc_usercrdtmout_anomaly> modelList = new List<DormeVo.Model.tc_usercrdtmout_anomaly>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.tc_usercrdtmout_anomaly model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows the data layer maps to null are skipped.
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
            return GetList("");
        }

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public List<DormeVo.Model.tc_usercrdtmout_anomaly> Get_RecordPage(int PageSize, int PageIndex, string strWhere, out Int32 TotalCount, string TableName, string OrderWhere)
        {
            // TotalCount is filled by the stored-procedure call, and the final 1 is passed to it
            // as is. Rows are mapped by the data layer's DataViewToList rather than this class's
            // DataTableToList. Null is returned when there is no dataset or no table.
            DataSet ds = dalRecord.Get_RecordPage(PageSize, PageIndex, strWhere, out  TotalCount, TableName, OrderWhere, 1);
            if (ds != null && ds.Tables.Count > 0 )
            {
                return dal.DataViewToList(ds.Tables[0]);
            }
            else
            {

                return null;
            }
        }
		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// 根据车牌号获取最后一条出场异常记录
        /// </summary>
        /// <param name="carCode"></param>
        public Model.tc_usercrdtmout_anomaly GetLastModelByCarCode(string carCode)
        {
            return GetLastModelByCarCode(carCode, null);
        }
        public Model.tc_usercrdtmout_anomaly GetLastModelByCarCode(string carCode, int? channelID)
        {
            Model.tc_usercrdtmout_anomaly model = null;
            try
            {
                // With a channel given, only that channel's newest record is considered, and it is
                // returned only if its plate matches exactly. Older records for the plate on that
                // channel are not searched.
                if (channelID != null)
                {
                    //如果指定通道号，取该通道的出场异常记录
                    Model.tc_usercrdtmout_anomaly lastModel = this.GetLastModelByChannelID(channelID.Value);
                    if (lastModel != null)
                    {
                        if (lastModel.CarCode == carCode)
                        {
                            model = lastModel;
                        }
                    }
                }
                else
                {
                    //如果未指定通道号，从所有出场异常记录中取同一车牌相对时间最近的一个
                    List<Model.tc_usercrdtmout_anomaly> lastModels = this.GetLastModelsOrderByChannel();
                    if (lastModels != null && lastModels.Count > 0)
                    {
                        // Sorting each channel's last record by exit time, newest first, and
                        // taking the first plate match gives the most recent of those records;
                        // Find returns null if none match.
                        model = lastModels.OrderByDescending(m => m.OutCrdtm).ToList().Find(m => m.CarCode == carCode);
                    }
                }
            }
            catch
            {
                // An exception on either path is turned into a null result.
                model = null;
            }
            return model;
        }
        /// <summary>
        /// 根据通道号获取最后一条出场异常记录
        /// </summary>
        /// <param name="channelID"></param>
        public Model.tc_usercrdtmout_anomaly GetLastModelByChannelID(int channelID)
        {
            Model.tc_usercrdtmout_anomaly model = null;
            try
            {
                // Requests the top 1 row for the channel ordered by exit time descending, which is
                // the newest. Exceptions are swallowed and null is returned.
                DataSet ds = this.GetList(1, " ChannelID=" + channelID, " OutCrdtm desc");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    model = dal.DataRowToModel(ds.Tables[0].Rows[0]);
                }
            }
            catch
            {
            }
            return model;
        }
        /// <summary>
        /// 按通道获取所有最后的出场异常记录的一个列表
        /// </summary>
        public List<Model.tc_usercrdtmout_anomaly> GetLastModelsOrderByChannel()
        {
            return dal.GetLastModelsOrderByChannel();
        }

        public bool DeleteLastRecordByChannelID(int ChannelID)
        {
            bool ret = false;
            try
            {
                // The channel condition is followed by an "ORDER BY OutCrdtm desc LIMIT 1" tail,
                // and the whole text goes to the data layer as one where string. Any exception
                // results in false.
                string strWhere = " ChannelID=" + ChannelID + " ORDER BY OutCrdtm desc LIMIT 1";
                ret = dal.DeleteSqlWhere(strWhere);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
		#endregion  ExtensionMethod
	}
}
