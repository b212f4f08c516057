/*
 * Stores backups of charge records and flags their upload state through one data-access object. A
 * second, stored-procedure-based object reads pages of records, and the first table of that result
 * is mapped back into models by the first object.
 */
using System.Data;
using System.Collections.Generic;
using Maticsoft.Common;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// tc_chargerecordinfobackup
	/// </summary>
	public class tc_chargerecordinfobackup
	{
        private readonly DormeVo.IDAL.Itc_chargerecordinfobackup dal = DormeVo.DALFactory.DataAccess.Create_chargerecordinfobackup();

        public tc_chargerecordinfobackup()
        {}

        /// <summary>
        /// 备份入场或定时上传的收费记录
        /// </summary>
        public int Add(DormeVo.Model.tc_chargerecordinfobackup model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 将已经上传的记录标志为已上传
        /// </summary>
        public bool UpdateUploadState(int recordID,bool IsUpload)
        {
            return dal.UpdateUploadState(recordID, IsUpload);
        }

        /// <summary>
        /// A second data-access object, used only by Get_RecordPage; like dal, it is created when
        /// the instance is constructed.
        /// </summary>
        private readonly DormeVo.IDAL.Ipb_GetDataByStoredProcedure dalRecord = DormeVo.DALFactory.DataAccess.Createtc_GetDataByStoredProcedure();
        /// <summary>
        /// 获得分页数据
        /// </summary>
        public List<DormeVo.Model.tc_chargerecordinfobackup> Get_RecordPage(int PageSize, int PageIndex, string strWhere, out int TotalCount, string TableName, string OrderWhere)
        {
            // TotalCount comes from the paging call, so it is set even when the method then
            // returns null because no table came back.
            DataSet ds = dalRecord.Get_RecordPage(PageSize, PageIndex, strWhere, out TotalCount, TableName, OrderWhere,1);
            if (ds != null && ds.Tables.Count > 0)
            {
                return dal.DataViewToList(ds.Tables[0]);
            }

            // A null return means the call produced no DataSet or no table, which is distinct from
            // an empty page.
            return null;
        }
	}
}
