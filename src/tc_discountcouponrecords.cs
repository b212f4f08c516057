/*
 * Business-layer access to discount coupon records. CRUD, cached lookup and list methods forward
 * to a factory-built data-access object, while paged reads go through a separate stored-procedure
 * object. The extension methods build SQL condition strings from plate, card serial, entry time or
 * coupon identifiers, doubling single quotes in string inputs through SqlSafe. They run those
 * strings through GetModelList or GetList, and the two IsExist methods reduce a query to whether
 * any row matched.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.Model;
using Maticsoft.Common;
namespace DormeVo.BLL
{
	/// <summary>
	/// tc_discountcouponrecords
	/// </summary>
	public class tc_discountcouponrecords
	{
		/// <summary>
		/// Created by the factory for each instance; it handles every call except the paged fetch.
		/// </summary>
		private readonly DormeVo.IDAL.Itc_discountcouponrecords dal=DormeVo.DALFactory.DataAccess.Createtc_discountcouponrecords();

        /// <summary>
        /// Used only by Get_RecordPage.
        /// </summary>
        private readonly DormeVo.IDAL.Ipb_GetDataByStoredProcedure dalRecord = DormeVo.DALFactory.DataAccess.Createtc_GetDataByStoredProcedure();

		public tc_discountcouponrecords()
		{}
		#region  BasicMethod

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
		public bool Add(DormeVo.Model.tc_discountcouponrecords model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_discountcouponrecords model)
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
		public DormeVo.Model.tc_discountcouponrecords GetModel(int recordid)
		{
			
			return dal.GetModel(recordid);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.tc_discountcouponrecords GetModelByCache(int recordid)
		{
			
			// There is one cache entry per record id; for example, id 7 gives
			// "tc_discountcouponrecordsModel-7". A null model is never cached, so a missing record
			// is reloaded on every call.
			string CacheKey = "tc_discountcouponrecordsModel-" + recordid;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// A failed load throws to the caller. A failure in reading the config or caching is
				// swallowed, and the loaded model is still returned.
				objModel = dal.GetModel(recordid);
				try
				{
					if (objModel != null)
					{
						// Expiry is absolute, set ModelCache minutes (from config) after now.
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (DormeVo.Model.tc_discountcouponrecords)objModel;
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
		public List<DormeVo.Model.tc_discountcouponrecords> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Returns null when the data layer gives no DataSet or no table, while a table with no
			// rows still yields an empty list, so callers must handle both results.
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
		/// 将DataTable转换为List对象
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public List<DormeVo.Model.tc_discountcouponrecords> DataTableToList(DataTable dt)
		{
			List<DormeVo.Model.tc_discountcouponrecords> modelList = new List<DormeVo.Model.tc_discountcouponrecords>();
			// Rows whose DataRowToModel result is null are dropped, so the list can be shorter
			// than the table.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DormeVo.Model.tc_discountcouponrecords model;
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
		/// 查询数据
		/// </summary>
		public List<DormeVo.Model.tc_discountcouponrecords> Get_RecordPage(int PageSize, int PageIndex, string strWhere, out int TotalCount, string TableName, string OrderWhere)
		{
			// TotalCount comes back from the stored-procedure call. The first table is converted
			// with DataTableToList, and null is returned when there is no table.
			DataSet ds=dalRecord.Get_RecordPage(PageSize,PageIndex,strWhere,out TotalCount,TableName,OrderWhere,1);
			if (ds != null && ds.Tables.Count > 0)
			{
				return DataTableToList(ds.Tables[0]);
			}
			else
			{
				return null;
			}
		}

		#endregion  BasicMethod
		#region  ExtensionMethod

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlSafe(string value)
        {
            // Doubles each single quote so that a quote inside the value stays part of the
            // single-quoted literal; for example, O'B becomes O''B. A null value is returned as
            // null, and string concatenation then turns it into an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 根据车牌号和入场时间获取对应的减免记录
        /// </summary>
        /// <param name="carCode">车牌号</param>
        /// <param name="inTime">入场时间</param>
        /// <returns>减免记录列表</returns>
        public List<DormeVo.Model.tc_discountcouponrecords> GetModelListBycarCodeAndInTime(string carCode, DateTime InTime)
        {
            // Returns null for a null or empty plate without running a query. InTime is written
            // into the condition with DateTime's default ToString, so its text follows the current
            // culture, and a match depends on how the database reads that text.
            if (!string.IsNullOrEmpty(carCode))
                return GetModelList("carCode='" + SqlSafe(carCode) + "' and intime='" + InTime + "'");
            else
                return null;
        }

        /// <summary>
        /// 根据Serial和进场时间查询对应的减免记录
        /// </summary>
        /// <param name="Serial"></param>
        /// <param name="InTime"></param>
        /// <returns></returns>
        public List<DormeVo.Model.tc_discountcouponrecords> GetModelListBySerialAndInTime(string Serial, DateTime InTime)
        {
            // Same shape as the plate lookup: null for a null or empty serial, otherwise a
            // condition on serial plus the culture-formatted entry time.
            if (!string.IsNullOrEmpty(Serial))
            {
                return GetModelList("serial='" + SqlSafe(Serial) + "' and intime='" + InTime + "'");
            }
            return null;
        }

        /// <summary>
        /// 根据减免券编号，查询是否已使用
        /// </summary>
        /// <param name="JMCodes"></param>
        /// <returns></returns>
        public bool IsExistByReiefNumber(string JMCodes)
        {
            // True only when the discountcode condition returns a table with at least one row; a
            // missing DataSet or table counts as unused. A null code becomes the condition
            // discountcode=''.
            bool IsUsed = false;

            DataSet ds_relief = GetList("discountcode='" + SqlSafe(JMCodes) + "'");
            if (ds_relief != null && ds_relief.Tables.Count > 0 && ds_relief.Tables[0].Rows.Count > 0)
            {
                IsUsed = true;
            }

            return IsUsed;
        }

        /// <summary>
        ///  根据商铺减免权的ID查询是否已使用
        /// </summary>
        /// <param name="ShopReliefID"></param>
        /// <returns></returns>
        public bool IsExistByShopReliefID(int ShopReliefID)
        {
            bool IsUsed = false;

            // The integer id is written as a quoted literal; for example, 15 gives
            // discountroleid='15'. The result is true as soon as one row matches.
            DataSet ds_discount = GetList("discountroleid='"+ShopReliefID+"'");
            if (ds_discount != null && ds_discount.Tables.Count > 0 && ds_discount.Tables[0].Rows.Count > 0)
            {
                IsUsed = true;
            }

            return IsUsed;
        }
		#endregion  ExtensionMethod
	}
}
