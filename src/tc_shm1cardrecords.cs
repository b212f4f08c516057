/*
 * Manages tc_shm1cardrecords rows through a data-access object made by the factory, and turns the
 * rows for a station and date range into flat text records. GetSHM1Data builds a filter and reads
 * a DataSet through GetList. DataTableToSHM1DataList then sends each row to DataRowToSHM1Data,
 * which joins the columns in a fixed order with no separators. The list also exposes the usual
 * add, update, delete, cached read and maximum-sequence queries.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Maticsoft.Common;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// tc_shm1cardrecords
	/// </summary>
	public class tc_shm1cardrecords
	{
        /// <summary>
        /// Created once per instance by the factory and shared by all data methods here.
        /// </summary>
        private readonly DormeVo.IDAL.Itc_shm1cardrecords dal = DormeVo.DALFactory.DataAccess.Createtc_shm1cardrecords();
		public tc_shm1cardrecords()
		{}
        #region  BasicMethod
        /// <summary>
        /// 表中最大的 RecordID
        /// </summary>
        public int GetMaxId()
        {
            // The maximum RecordID is computed by the DAL and returned as is.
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
		public int Add(DormeVo.Model.tc_shm1cardrecords model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_shm1cardrecords model)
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
		public DormeVo.Model.tc_shm1cardrecords GetModel(int RecordID)
		{
			
			return dal.GetModel(RecordID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.tc_shm1cardrecords GetModelByCache(int RecordID)
		{
			// For example, RecordID 3 gives the key "tc_shm1cardrecordsModel-3".
			string CacheKey = "tc_shm1cardrecordsModel-" + RecordID;
			object objModel = DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// A failure while loading throws to the caller; only a failure while caching is
				// swallowed.
				objModel = dal.GetModel(RecordID);
				try
				{
					if (objModel != null)
					{
						int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
						// Only a non-null model is stored, and it expires ModelCache minutes later
						// with no sliding renewal.
						DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (DormeVo.Model.tc_shm1cardrecords)objModel;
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
		public List<DormeVo.Model.tc_shm1cardrecords> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Returns null when there is no DataSet or table, and an empty list when the table is
			// empty.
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
        public List<DormeVo.Model.tc_shm1cardrecords> DataTableToList(DataTable dt)
		{
            List<DormeVo.Model.tc_shm1cardrecords> modelList = new List<DormeVo.Model.tc_shm1cardrecords>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DormeVo.Model.tc_shm1cardrecords model;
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

		/// <summary>
		/// 查询tc_shm1cardrecords表中的最大上传序号
		/// </summary>
		public int SearchLocalTxnSeq(string StationNo)
		{
			// StationNo goes to the DAL unchanged; the DAL computes the maximum LocalTxnSeq for
			// that station.
			return dal.SearchLocalTxnSeq(StationNo);
		}

        /// <summary>
        /// 获取指定时间范围的SHM1数据
        /// </summary>
        public List<string> GetSHM1Data(string stationNo, DateTime startDate,DateTime endDate)
        {
            List<string> listSHM1Data = new List<string>();
            // Single quotes in the station number are doubled, and null becomes an empty string.
            // Both dates are formatted as eight-digit yyyyMMdd strings and compared with TxnDate
            // as text, so both bounds are inclusive and the time of day is ignored.
            string strWhere = " StationNo='" + (stationNo ?? "").Replace("'", "''") + "' and TxnDate>='"
                    + startDate.ToString("yyyyMMdd") + "' and TxnDate<='"
                    + endDate.ToString("yyyyMMdd") + "'";
            DataSet dataSet = GetList(strWhere);
            // The list built above is returned when no table or no row comes back, so callers get
            // an empty list, never null.
            if ((dataSet != null) && (dataSet.Tables.Count > 0)
                && (dataSet.Tables[0].Rows.Count > 0))
            {
                listSHM1Data = DataTableToSHM1DataList(dataSet.Tables[0]);
            }
            
            return listSHM1Data;
        }

        /// <summary>
		/// 将DataTable转换成对象集合
		/// </summary>
        public List<string> DataTableToSHM1DataList(DataTable dt)
        {
            // One string is collected per row, and empty strings are left out.
            List<string> modelList = new List<string>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                string model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = DataRowToSHM1Data(dt.Rows[n]);
                    // Skips a null row, and also a row whose every field converts to an empty
                    // string.
                    if (!string.IsNullOrEmpty(model))
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 将返回的SHM1数据结果转换为正式的数据
        /// </summary>
        private string DataRowToSHM1Data(DataRow row)
        {
            // All fields go into one builder, so the result is a single line with no separators.
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            if (row != null)
            {
                // The DataRow indexer throws if a named column is missing from the table, so every
                // column listed below must exist in the query result.
                if (row["CorpId"] != null)
                {
                    // CorpId is left-padded with zeros to at least 11 characters, so "12345"
                    // becomes "00000012345". PadLeft does not cut longer values.
                    strBuilder.Append(row["CorpId"].ToString().PadLeft(11, '0'));
                }
                // Every field after CorpId is appended as its ToString form, with no padding. A
                // database null converts to an empty string and adds no characters.
                if (row["LocalTxnSeq"] != null)
                {
                    strBuilder.Append(row["LocalTxnSeq"].ToString());
                }
                if (row["TxnAttr"] != null)
                {
                    strBuilder.Append(row["TxnAttr"].ToString());
                }
                if (row["StationId"] != null)
                {
                    strBuilder.Append(row["StationId"].ToString());
                }
                if (row["PosOprId"] != null)
                {
                    strBuilder.Append(row["PosOprId"].ToString());
                }
                if (row["PosCarrId"] != null)
                {
                    strBuilder.Append(row["PosCarrId"].ToString());
                }
                if (row["TxnType"] != null)
                {
                    // The order of the appends below defines the layout of the output string, so
                    // moving or adding a field changes every position that follows it.
                    strBuilder.Append(row["TxnType"].ToString());
                }
                if (row["PosSeq"] != null)
                {
                    strBuilder.Append(row["PosSeq"].ToString());
                }
                if (row["CityCode"] != null)
                {
                    strBuilder.Append(row["CityCode"].ToString());
                }
                if (row["CardFaceNum"] != null)
                {
                    strBuilder.Append(row["CardFaceNum"].ToString());
                }
                if (row["CardKind"] != null)
                {
                    strBuilder.Append(row["CardKind"].ToString());
                }
                if (row["BalBef"] != null)
                {
                    strBuilder.Append(row["BalBef"].ToString());
                }
                if (row["TxnAmt"] != null)
                {
                    strBuilder.Append(row["TxnAmt"].ToString());
                }
                if (row["TxnDate"] != null)
                {
                    // TxnDate is appended exactly as stored, in the same form that GetSHM1Data
                    // filters on.
                    strBuilder.Append(row["TxnDate"].ToString());
                }
                if (row["TxnTime"] != null)
                {
                    strBuilder.Append(row["TxnTime"].ToString());
                }
                if (row["TxnCounter"] != null)
                {
                    strBuilder.Append(row["TxnCounter"].ToString());
                }
                if (row["PosId"] != null)
                {
                    strBuilder.Append(row["PosId"].ToString());
                }
                if (row["TAC"] != null)
                {
                    // TAC and the fields after it follow the transaction data in the same fixed
                    // order.
                    strBuilder.Append(row["TAC"].ToString());
                }
                if (row["CardVerNo"] != null)
                {
                    strBuilder.Append(row["CardVerNo"].ToString());
                }
                if (row["DtlRecNum"] != null)
                {
                    strBuilder.Append(row["DtlRecNum"].ToString());
                }
                if (row["DtlRecType"] != null)
                {
                    strBuilder.Append(row["DtlRecType"].ToString());
                }
                if (row["CardType"] != null)
                {
                    strBuilder.Append(row["CardType"].ToString());
                }
                if (row["CPUCardId"] != null)
                {
                    strBuilder.Append(row["CPUCardId"].ToString());
                }
                if (row["CUPTxnType"] != null)
                {
                    strBuilder.Append(row["CUPTxnType"].ToString());
                }
                if (row["TacFlag"] != null)
                {
                    strBuilder.Append(row["TacFlag"].ToString());
                }
                if (row["TermId"] != null)
                {
                    strBuilder.Append(row["TermId"].ToString());
                }
                if (row["TermSeqId"] != null)
                {
                    // TermSeqId is the last field in the record.
                    strBuilder.Append(row["TermSeqId"].ToString());
                }
            }
            // Returns an empty string for a null row, which DataTableToSHM1DataList then drops.
            return strBuilder.ToString();
        }
        #endregion  BasicMethod
	}
}
