/*
 * Business layer over a department-user view whose records are identified by fourteen column
 * values together. Because of that, Exists, Delete, GetModel and the cached lookup all take the
 * full set. Most calls forward to a factory-made data-access object. The class adds a cache-first
 * lookup, conversion of result tables into model lists, lookups by DeptId or plate, and a paged
 * query run through a second data object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.IDAL;
using DormeVo.DALFactory;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// view_deptuser
	/// </summary>
	public class view_deptuser
	{
		/// <summary>
		/// Data-access object for the view, used by every method except the paged query.
		/// </summary>
		private readonly DormeVo.IDAL.Iview_deptuser dal = DormeVo.DALFactory.DataAccess.Createview_deptuser();
		/// <summary>
		/// Runs only the stored-procedure paging used by Get_RecordPage.
		/// </summary>
		private readonly DormeVo.IDAL.Ipb_GetDataByStoredProcedure dalRecord = DormeVo.DALFactory.DataAccess.Createtc_GetDataByStoredProcedure();
		public view_deptuser()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int RecordId,int DeptId,int ParkingLot,string CarCode,string CarLabel,string CarColor,int CarStyleId,int ChargeRuleId,DateTime BeginDate,DateTime EndDate,string DeptTel,string DeptAddress,string PersonalTel,string Remarks)
		{
			// All fourteen values are forwarded unchanged; none is checked or defaulted here.
			return dal.Exists(RecordId,DeptId,ParkingLot,CarCode,CarLabel,CarColor,CarStyleId,ChargeRuleId,BeginDate,EndDate,DeptTel,DeptAddress,PersonalTel,Remarks);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(DormeVo.Model.view_deptuser model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.view_deptuser model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int RecordId,int DeptId,int ParkingLot,string CarCode,string CarLabel,string CarColor,int CarStyleId,int ChargeRuleId,DateTime BeginDate,DateTime EndDate,string DeptTel,string DeptAddress,string PersonalTel,string Remarks)
		{
			return dal.Delete(RecordId,DeptId,ParkingLot,CarCode,CarLabel,CarColor,CarStyleId,ChargeRuleId,BeginDate,EndDate,DeptTel,DeptAddress,PersonalTel,Remarks);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DormeVo.Model.view_deptuser GetModel(int RecordId,int DeptId,int ParkingLot,string CarCode,string CarLabel,string CarColor,int CarStyleId,int ChargeRuleId,DateTime BeginDate,DateTime EndDate,string DeptTel,string DeptAddress,string PersonalTel,string Remarks)
		{
			return dal.GetModel(RecordId,DeptId,ParkingLot,CarCode,CarLabel,CarColor,CarStyleId,ChargeRuleId,BeginDate,EndDate,DeptTel,DeptAddress,PersonalTel,Remarks);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public DormeVo.Model.view_deptuser GetModelByCache(int RecordId,int DeptId,int ParkingLot,string CarCode,string CarLabel,string CarColor,int CarStyleId,int ChargeRuleId,DateTime BeginDate,DateTime EndDate,string DeptTel,string DeptAddress,string PersonalTel,string Remarks)
		{
			
			// The values are joined with a separator, so RecordId 1 with DeptId 23 and RecordId 12
			// with DeptId 3 get different keys. DateTime values turn into text using the current
			// culture's format.
			string CacheKey = "view_deptuserModel-" + string.Join("|", RecordId, DeptId, ParkingLot, CarCode, CarLabel, CarColor, CarStyleId, ChargeRuleId, BeginDate, EndDate, DeptTel, DeptAddress, PersonalTel, Remarks);
			// Every one of the fourteen values is part of the key, so calls differing in any
			// value, even Remarks, use separate cache entries.
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// On a miss the model is loaded with the same fourteen values. A null result is
				// not cached.
				objModel = dal.GetModel(RecordId,DeptId,ParkingLot,CarCode,CarLabel,CarColor,CarStyleId,ChargeRuleId,BeginDate,EndDate,DeptTel,DeptAddress,PersonalTel,Remarks);
				try
				{
					if (objModel != null)
					{
						// The expiry is ModelCache minutes ahead. Any exception while caching is
						// swallowed, and the loaded model is still returned.
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (DormeVo.Model.view_deptuser)objModel;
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
        public List<DormeVo.Model.view_deptuser> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the result is converted.
            return DataTableToList(ds.Tables[0]);
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<DormeVo.Model.view_deptuser> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.view_deptuser> modelList = new List<DormeVo.Model.view_deptuser>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.view_deptuser model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows the data layer maps to null are left out, so the list may be shorter
                    // than the table.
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
		/// 获得总记录数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 功能描述：点击卡位主界面信息按钮-单位卡
		/// </summary>
		/// <param name="DeptId">DeptId</param>
		public DormeVo.Model.view_deptuser GetModelByDeptId(int DeptId)
		{
			// Looks up by DeptId alone, instead of the fourteen-value key.
			return dal.GetModelByDeptId(DeptId);
		}

        /// <summary>
        /// 功能描述：根据车牌号返回一个对象实体
        /// </summary>
        /// <param name="CarCode">CarCode</param>
        public DormeVo.Model.view_deptuser GetModelByCarCode(string CarCode)
        {
            // Looks up by plate alone through the data layer.
            return dal.GetModelByCarCode(CarCode);
        }

        /// <summary>
        /// 获取进出场记录（分页）-单位卡
        /// </summary>
        public List<DormeVo.Model.view_deptuser> Get_RecordPage(int PageSize, int PageIndex, string strWhere, out Int32 TotalCount, string TableName, string OrderWhere)
        {
            // Rows here go through this class's own DataTableToList, so rows mapped to null are
            // dropped. TotalCount is filled by the stored-procedure call, and the final 1 is
            // passed to it as is. Null is returned when there is no dataset or no table.
            DataSet ds = dalRecord.Get_RecordPage(PageSize, PageIndex, strWhere, out  TotalCount, TableName, OrderWhere, 1);
            if (ds != null && ds.Tables.Count > 0)
            {
                return DataTableToList(ds.Tables[0]);
            }
            else
            {

                return null;
            }
        }
		#endregion  ExtensionMethod
	}
}
