/*
 * Data access for entry and exit records in a bound table, tc_usercrdtm by default. It finds a
 * plate's latest InOrOut 0 row up to an exit time, sets upload flags by GUID or by RecordID, and
 * moves one such row from one charge rule to another.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_usercrdtm
    /// </summary>
    public class tc_usercrdtm : DalBase<DormeVo.Model.tc_usercrdtm>, DormeVo.IDAL.Itc_usercrdtm
    {
        public tc_usercrdtm() : base("tc_usercrdtm", "RecordID")
        { }

        /// <summary>
        /// 获取刚刚添加的最大值(没有时为0)
        /// </summary>
        public override int GetMaxId()
        {
            return LargestId();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_usercrdtm model)
        {
            return Insert(model);
        }

        /// <summary>
        /// All queries here use TableName, so another table given here needs the same columns.
        /// </summary>
        public tc_usercrdtm(string tableName) : base(tableName, "RecordID")
        { }

        /// <summary>
        /// 主入口记录Id: 该车牌在出场时间及以前最新的入场记录, 没有时为0
        /// </summary>
        public int GetMainChannelInRecordsId(string CarCode, string OutTime)
        {
            // Rows at exactly OutTime count, and ties on Crdtm go to the larger RecordID.
            // DateTime.Parse throws on a string it cannot read.
            object obj = DbHelperMySQL.GetSingle("select RecordID from " + TableName + " where CarCode=@car and InOrOut=0 and Crdtm<=@out order by Crdtm desc, RecordID desc limit 1",
                P("@car", CarCode), P("@out", DateTime.Parse(OutTime)));
            // A null result from GetSingle, meaning no matching row, gives 0.
            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        /// <summary>
        /// 更新该GUID记录的上传标志
        /// </summary>
        public bool UpdateUploadState(string Guid, bool IsUpload)
        {
            // Keyed by GUID rather than RecordID. Every row sharing the GUID changes, and true
            // means at least one did.
            return DbHelperMySQL.ExecuteSql("update " + TableName + " set IsUpload=@value where GUID=@guid", P("@value", IsUpload), P("@guid", Guid)) > 0;
        }

        /// <summary>
        /// 更新图片上传标志
        /// </summary>
        public bool UpdateUploadImageState(int recordID, bool IsUpload)
        {
            return SetColumn("IsUploadImage", recordID, IsUpload);
        }

        /// <summary>
        /// 该车牌在入场时间的入场记录的收费规则由 From 改为 To
        /// </summary>
        public bool ChangeRuleId(string carCode, DateTime inTime, int FromUserTypeid, int ToUserTypeid)
        {
            // Only changes a row whose rule is still FromUserTypeid and whose Crdtm equals inTime
            // exactly. A repeated call therefore finds nothing and returns false.
            return DbHelperMySQL.ExecuteSql("update " + TableName + " set ChargeRuleID=@to where CarCode=@car and Crdtm=@in and InOrOut=0 and ChargeRuleID=@from",
                P("@to", ToUserTypeid), P("@car", carCode), P("@in", inTime), P("@from", FromUserTypeid)) > 0;
        }
    }
}
