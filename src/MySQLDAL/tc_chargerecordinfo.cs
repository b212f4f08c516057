/*
 * Builds grouped SQL summaries of charge records over the bound table: by charge type, by charging
 * user and by reduction type. Each summary can be narrowed by an optional caller condition. The
 * reduction summaries share Reductions, which turns grouped rows into PreferentialContent objects.
 * Flag changes go through SetColumn on a single record.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_chargerecordinfo
    /// </summary>
    public class tc_chargerecordinfo : DalBase<DormeVo.Model.tc_chargerecordinfo>, DormeVo.IDAL.Itc_chargerecordinfo
    {
        public tc_chargerecordinfo() : base("tc_chargerecordinfo", "RecordId")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_chargerecordinfo model)
        {
            return Insert(model);
        }

        /// <summary>
        /// Every query below uses TableName, so a table given here must have the columns those
        /// queries name, such as ChargeMoney, RealChargeAmount and ReductionType.
        /// </summary>
        public tc_chargerecordinfo(string tableName) : base(tableName, "RecordId")
        { }

        /// <summary>
        /// Shared select list of a record count plus two money sums. ifnull makes a group whose
        /// sums are all NULL report 0 instead of NULL.
        /// </summary>
        private const string CountColumns = "count(1) as ChargeCount, ifnull(sum(ChargeMoney),0) as ChargeMoney, ifnull(sum(RealChargeAmount),0) as RealChargeAmount";

        /// <summary>
        /// 获取充值统计列表: 按收费类型的记录数与金额合计
        /// </summary>
        public DataSet GetChargeRecordCountList(string strWhere)
        {
            return Get_ChrageCountList(TableName, strWhere);
        }

        /// <summary>
        /// 获取充值统计列表: 指定表按收费类型的记录数与金额合计
        /// </summary>
        public DataSet Get_ChrageCountList(string tableName, string strWhere)
        {
            // Returns one row per ChargeType in ascending order. The condition goes through Where
            // before grouping, so it filters records, not groups.
            return DbHelperMySQL.Query("select ChargeType, " + CountColumns + " from " + tableName + Where(strWhere) + " group by ChargeType order by ChargeType");
        }

        /// <summary>
        /// 消费班班次信息: 按收费员的记录数, 首末收费时间与金额合计
        /// </summary>
        public DataSet Get_ShiftInfo(string strWhere)
        {
            // Returns one row per ChargeUserID. BeginTime and EndTime are the earliest and latest
            // ChargeDate among that user's matching records.
            return DbHelperMySQL.Query("select ChargeUserID, " + CountColumns + ", min(ChargeDate) as BeginTime, max(ChargeDate) as EndTime from "
                + TableName + Where(strWhere) + " group by ChargeUserID order by ChargeUserID");
        }

        /// <summary>
        /// 优惠内容: 按减免类型(0 优惠减免, 1 人工减免)的减免笔数与金额
        /// </summary>
        public List<DormeVo.Model.PreferentialContent> GetPreferentialContent(string strWhere)
        {
            return Reductions(strWhere);
        }

        /// <summary>
        /// 优惠内容: 只计充值(AmountType 4)记录的减免
        /// </summary>
        public List<DormeVo.Model.PreferentialContent> GetPreferentialContent4(string strWhere)
        {
            // The condition is parenthesized so that an or inside it cannot bypass the AmountType
            // filter. For example, "a=1 or b=2" becomes "AmountType=4 and (a=1 or b=2)", which
            // Reductions then wraps again after its own filter.
            return Reductions(string.IsNullOrWhiteSpace(strWhere) ? "AmountType=4" : "AmountType=4 and (" + strWhere + ")");
        }

        /// <summary>
        /// 其他减免: 减免类型不是优惠减免(0)的记录合计为一条
        /// </summary>
        public DormeVo.Model.PreferentialContent GetOtherReduction(string strWhere)
        {
            // Without group by, this aggregate always yields exactly one row even when nothing
            // matches, so Rows[0] exists and ifnull turns the empty sum into 0. All non-zero
            // reduction types merge into one entry labelled type 1.
            DataSet ds = DbHelperMySQL.Query("select count(1), ifnull(sum(ChargeMoney-RealChargeAmount),0) from " + TableName
                + " where ChargeMoney>RealChargeAmount and ReductionType<>0" + (string.IsNullOrWhiteSpace(strWhere) ? "" : " and (" + strWhere + ")"));
            DataRow row = ds.Tables[0].Rows[0];
            return new DormeVo.Model.PreferentialContent { ReductionType = 1, ReductionName = "其他减免", Count = Convert.ToInt32(row[0]), Amount = Convert.ToDecimal(row[1]) };
        }

        private List<DormeVo.Model.PreferentialContent> Reductions(string strWhere)
        {
            // Only records where ChargeMoney exceeds RealChargeAmount count, and each adds the
            // difference. For example, 20 charged and 15 paid adds 5. Groups come back ordered by
            // ReductionType.
            DataSet ds = DbHelperMySQL.Query("select ReductionType, count(1), sum(ChargeMoney-RealChargeAmount) from " + TableName
                + " where ChargeMoney>RealChargeAmount" + (string.IsNullOrWhiteSpace(strWhere) ? "" : " and (" + strWhere + ")") + " group by ReductionType order by ReductionType");
            List<DormeVo.Model.PreferentialContent> list = new List<DormeVo.Model.PreferentialContent>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                int type = Convert.ToInt32(row[0]);
                // Type 0 is labelled 优惠减免, and every other type, not only 1, is labelled 人工减免.
                list.Add(new DormeVo.Model.PreferentialContent { ReductionType = type, ReductionName = type == 0 ? "优惠减免" : "人工减免", Count = Convert.ToInt32(row[1]), Amount = Convert.ToDecimal(row[2]) });
            }
            return list;
        }

        /// <summary>
        /// 更新一条记录的另一上传标志
        /// </summary>
        public bool UpdateUploadDefState(int recordID, bool IsUpload)
        {
            return SetColumn("IsUploadDef", recordID, IsUpload);
        }

        /// <summary>
        /// 更新一条记录的退款标志
        /// </summary>
        public bool UpdateReFund(int recordID, bool IsReFund)
        {
            return SetColumn("IsReFund", recordID, IsReFund);
        }

        /// <summary>
        /// 获得未上传的收费记录
        /// </summary>
        public DataSet GetView_UploadChargeRecordsList(string strWhere)
        {
            // Returns all columns of records with IsUpload 0, further narrowed by the condition
            // when it is not blank.
            return DbHelperMySQL.Query("select * from " + TableName + " where IsUpload=0" + (string.IsNullOrWhiteSpace(strWhere) ? "" : " and (" + strWhere + ")"));
        }
    }
}
