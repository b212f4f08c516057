/*
 * Data access for user records in tc_userinfo, where one user may hold up to five plates in
 * CarCode through CarCode4. Lookups match a plate against all five columns through AnyCarCode,
 * while the delete methods match only CarCode. Renewal updates the user and writes a charge record
 * plus an optional extension inside one MySQL transaction, with tc_chargerecordinfo and
 * tc_chargerecordinfo_ex sharing its connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_userinfo
    /// </summary>
    public class tc_userinfo : DalBase<DormeVo.Model.tc_userinfo>, DormeVo.IDAL.Itc_userinfo
    {
        public tc_userinfo() : base("tc_userinfo", "RecordID")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_userinfo model)
        {
            return Insert(model);
        }

        private const string AnyCarCode = "(CarCode=@car or CarCode1=@car or CarCode2=@car or CarCode3=@car or CarCode4=@car)";

        /// <summary>
        /// 增加一条数据, 返回记录ID
        /// </summary>
        public int AddEx(DormeVo.Model.tc_userinfo model)
        {
            // Makes the same Insert call as Add, so both return the same value.
            return Insert(model);
        }

        /// <summary>
        /// 按记录自带的RecordID恢复一条已删除的用户, 返回该ID
        /// </summary>
        public int AddRollBack(DormeVo.Model.tc_userinfo model)
        {
            return Insert(model);
        }

        /// <summary>
        /// 按数据来源与来源ID取得用户
        /// </summary>
        public DormeVo.Model.tc_userinfo GetModelByDataSouce(int datasource, string sourceid)
        {
            return GetModelWhere("data_source=@ds and source_id=@sid", P("@ds", datasource), P("@sid", sourceid));
        }

        /// <summary>
        /// 用户编号是否存在
        /// </summary>
        public bool IsExist_UserNo(string UserNo)
        {
            return ExistsWhere("UserNo=@no", P("@no", UserNo));
        }

        /// <summary>
        /// 车牌(CarCode…CarCode4任一)是否存在
        /// </summary>
        public bool IsExist_CarCode(string CarCode)
        {
            return ExistsWhere(AnyCarCode, P("@car", CarCode));
        }

        /// <summary>
        /// 车牌是否登记在其他用户编号下
        /// </summary>
        public bool IsExist_CarCodeNoOwn(string UserNo, string CarCode)
        {
            // Returns true when any user with a different UserNo holds the plate in any of the
            // five columns; rows under the given UserNo are excluded.
            return ExistsWhere("UserNo<>@no and " + AnyCarCode, P("@no", UserNo), P("@car", CarCode));
        }

        /// <summary>
        /// 判断长租车辆是否存在
        /// </summary>
        public bool IsLongUserByCarCode(string CarCode)
        {
            // Runs the same query as IsExist_CarCode, so any user holding the plate in any slot
            // counts.
            return IsExist_CarCode(CarCode);
        }

        /// <summary>
        /// 更新全部用户的上传标志
        /// </summary>
        public bool UpdateAllUploadState(bool IsUpload)
        {
            // There is no where clause, so every user row gets the flag; returns true when any row
            // changed.
            return DbHelperMySQL.ExecuteSql("update tc_userinfo set IsUpload=@value", P("@value", IsUpload)) > 0;
        }

        /// <summary>
        /// 是否有未上传的长租用户
        /// </summary>
        public bool IsExistsNotUpLoadLongUser()
        {
            return ExistsWhere("IsUpload=0");
        }

        /// <summary>
        /// 全部用户的组类型改为 groupid
        /// </summary>
        public bool UpdateAllGrupType(int groupid)
        {
            // Also unconditional, so it changes every row in the table.
            return DbHelperMySQL.ExecuteSql("update tc_userinfo set GroupType=@group", P("@group", groupid)) > 0;
        }

        /// <summary>
        /// 删除该车牌在该收费规则下未过期(结束日期不早于dt)的长租信息
        /// </summary>
        public void DeleteByCarCodeAndBeforeNow(string carCode, int ruleId, DateTime dt)
        {
            // Users whose Enddt is before dt are kept. With dt set to today, a user ending
            // yesterday stays and one ending tomorrow is deleted. DeleteWhere's result is
            // discarded.
            DeleteWhere("CarCode=@car and ChargeRuleID=@rule and Enddt>=@dt", P("@car", carCode), P("@rule", ruleId), P("@dt", dt));
        }

        /// <summary>
        /// 删除该车牌在该收费规则下的用户
        /// </summary>
        public bool DeleteByCarCode(string carCode, int ChargeRuleID)
        {
            return DeleteWhere("CarCode=@car and ChargeRuleID=@rule", P("@car", carCode), P("@rule", ChargeRuleID));
        }

        /// <summary>
        /// 续费: 在一个事务中更新用户, 增加收费记录及其扩展信息
        /// </summary>
        public bool Renewal(DormeVo.Model.tc_userinfo modeltc_userinfo, DormeVo.Model.tc_chargerecordinfo modeltc_chargerecordinfo, DormeVo.Model.tc_chargerecordinfo_ex modeltc_chargerecordinfo_ex)
        {
            // Opens a connection of its own so that the update and both inserts share one
            // transaction and commit or roll back together.
            using (MySqlConnection conn = new MySqlConnection(DbHelperMySQL.connectionString))
            {
                conn.Open();
                using (MySqlTransaction tran = conn.BeginTransaction())
                {
                    try
                    {
                        // A failed user update rolls back and returns false before any row is
                        // inserted.
                        if (!Update(modeltc_userinfo, conn, tran))
                        {
                            tran.Rollback();
                            return false;
                        }
                        // A new tc_chargerecordinfo joins the same connection and transaction, and
                        // its Insert result is used as the new charge record's ID.
                        int chargeId = new tc_chargerecordinfo().Insert(modeltc_chargerecordinfo, conn, tran);
                        // The extension is optional and null skips it. It must follow the charge
                        // insert because it needs chargeId.
                        if (modeltc_chargerecordinfo_ex != null)
                        {
                            modeltc_chargerecordinfo_ex.ChargeRecordId = chargeId;
                            new tc_chargerecordinfo_ex().Insert(modeltc_chargerecordinfo_ex, conn, tran);
                        }
                        tran.Commit();
                        return true;
                    }
                    catch
                    {
                        // Any exception is swallowed: the transaction rolls back, and the caller
                        // sees only false.
                        tran.Rollback();
                        return false;
                    }
                }
            }
        }
    }
}
