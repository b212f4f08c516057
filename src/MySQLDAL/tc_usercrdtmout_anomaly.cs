/*
 * Data access for tc_usercrdtmout_anomaly. Exit anomaly records can be added, read back as the
 * latest one per channel, or deleted by a condition taken as given.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_usercrdtmout_anomaly
    /// </summary>
    public class tc_usercrdtmout_anomaly : DalBase<DormeVo.Model.tc_usercrdtmout_anomaly>, DormeVo.IDAL.Itc_usercrdtmout_anomaly
    {
        public tc_usercrdtmout_anomaly() : base("tc_usercrdtmout_anomaly", "RecordID")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_usercrdtmout_anomaly model)
        {
            return Insert(model);
        }

        /// <summary>
        /// 每个通道最新(出场时间最晚)的出场异常记录
        /// </summary>
        public List<DormeVo.Model.tc_usercrdtmout_anomaly> GetLastModelsOrderByChannel()
        {
            // For each ChannelID, the subquery picks the RecordID with the latest OutCrdtm, with
            // ties going to the higher RecordID. The outer query keeps only those rows: one per
            // channel that has records, sorted by ChannelID.
            DataSet ds = DbHelperMySQL.Query("select a.* from tc_usercrdtmout_anomaly a where a.RecordID = (select b.RecordID from tc_usercrdtmout_anomaly b"
                + " where b.ChannelID = a.ChannelID order by b.OutCrdtm desc, b.RecordID desc limit 1) order by a.ChannelID");
            return DataViewToList(ds.Tables[0]);
        }

        /// <summary>
        /// 按条件删除(条件原样接在 where 后)
        /// </summary>
        public bool DeleteSqlWhere(string strWhere)
        {
            // Returns true when at least one row was deleted.
            return DbHelperMySQL.ExecuteSql("delete from tc_usercrdtmout_anomaly where " + strWhere) > 0;
        }
    }
}
