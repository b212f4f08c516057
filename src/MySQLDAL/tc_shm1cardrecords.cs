/*
 * Data access for tc_shm1cardrecords. GetMaxId and Add come from DalBase helpers, and
 * SearchLocalTxnSeq reads the highest LocalTxnSeq for one station.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_shm1cardrecords
    /// </summary>
    public class tc_shm1cardrecords : DalBase<DormeVo.Model.tc_shm1cardrecords>, DormeVo.IDAL.Itc_shm1cardrecords
    {
        public tc_shm1cardrecords() : base("tc_shm1cardrecords", "RecordID")
        { }

        /// <summary>
        /// 表中最大的 RecordID(没有时为0)
        /// </summary>
        public override int GetMaxId()
        {
            // Overrides the base GetMaxId with LargestId's value.
            return LargestId();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_shm1cardrecords model)
        {
            return Insert(model);
        }

        /// <summary>
        /// 站点最大的本地交易(上传)序号, 没有时为0
        /// </summary>
        public int SearchLocalTxnSeq(string StationNo)
        {
            // Queries the tc_shm1cardrecords table by name rather than through TableName. ifnull
            // makes a station without rows return 0, while sequences 3 and 7 give 7.
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select ifnull(max(LocalTxnSeq),0) from tc_shm1cardrecords where StationNo=@station", P("@station", StationNo)));
        }
    }
}
