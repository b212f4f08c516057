/*
 * Searches vehicle entry/exit records (AreaVideoRecord), camera captures, stop-sign terminal
 * records and vehicles currently inside (tc_usercrdtm_in), either from a ParkingRecordFilter or
 * from raw condition text. Filter searches build a condition string and fill a parameter list in
 * the same step, then hand both to the private Table wrapper, which adds ordering and LIMIT
 * paging. Count and find methods share the condition builders, so a page and its total apply the
 * same filter. Overloads without paging pass page 1 and size 0, which returns every match.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using DormeVo.Model;
using MySqlConnector;

namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类: 停车记录查询
    /// </summary>
    public class tc_ParkingRecordSrchDao : DormeVo.IDAL.Itc_ParkingRecord
    {
        /// <summary>
        /// Each table gets a Find and a Count over a condition supplied by the caller, while the
        /// wrapper reuses DalBase's TableName and DataViewToList.
        /// </summary>
        private class Table<T> : DalBase<T> where T : class, new()
        {
            public Table(string tableName, string keyName) : base(tableName, keyName)
            { }

            /// <summary>
            /// 符合条件的记录, 最新的在前; pageIndex 从1起, pageSize 为0时全部
            /// </summary>
            public Collection<T> Find(string condition, List<MySqlParameter> parms, int pageIndex, int pageSize)
            {
                // The text is placed right after "where", so it must not be empty; the builders
                // return 1=1 when there is nothing to filter. Ties on RecordTime are broken by ID,
                // which keeps page boundaries stable.
                string sql = "select * from " + TableName + " where " + condition + " order by RecordTime desc, ID desc";
                if (pageSize > 0)
                    sql += " limit " + Math.Max(pageIndex - 1, 0) * pageSize + "," + pageSize;
                return new Collection<T>(DataViewToList(DbHelperMySQL.Query(sql, parms.ToArray()).Tables[0]));
            }

            public int Count(string condition, List<MySqlParameter> parms)
            {
                // count(1) always returns one row, so the conversion never sees null.
                return Convert.ToInt32(DbHelperMySQL.GetSingle("select count(1) from " + TableName + " where " + condition, parms.ToArray()));
            }
        }

        /// <summary>
        /// There is one wrapper per table. tc_usercrdtm_in is keyed on RecordID and the other
        /// tables on ID.
        /// </summary>
        private readonly Table<AreaVideoRecord> areaVideo = new Table<AreaVideoRecord>("AreaVideoRecord", "ID");
        private readonly Table<CameraRecord> camera = new Table<CameraRecord>("CameraRecord", "ID");
        private readonly Table<TerminalStopSignRecord> stopSign = new Table<TerminalStopSignRecord>("TerminalStopSignRecord", "ID");
        private readonly Table<UserCrdtm_In> userCrdtmIn = new Table<UserCrdtm_In>("tc_usercrdtm_in", "RecordID");

        /// <summary>
        /// 车牌条件: 快速查询且有其模式时车牌符合其中之一, 否则车牌包含 CarNumber
        /// </summary>
        private static string CarCondition(ParkingRecordFilter filter, List<MySqlParameter> parms)
        {
            // The pattern list is used only for the 快速 search type and only when it has entries.
            // Otherwise the code falls through to the CarNumber test.
            if (filter.SearchType == (int)SearchType.快速 && filter.CarNumbersForQuick != null && filter.CarNumbersForQuick.Count > 0)
            {
                List<string> ors = new List<string>();
                for (int i = 0; i < filter.CarNumbersForQuick.Count; i++)
                {
                    // Each pattern gets its own numbered parameter, such as @quick0 or @quick1.
                    // Patterns are bound as given, so any % wildcards must already be inside them.
                    ors.Add("CarNumber like @quick" + i);
                    parms.Add(DbHelperMySQL.Param("@quick" + i, filter.CarNumbersForQuick[i]));
                }
                // The parentheses keep the or group together when CameraCondition appends "and
                // GroupType".
                return "(" + string.Join(" or ", ors) + ")";
            }
            if (!string.IsNullOrEmpty(filter.CarNumber))
            {
                // Wrapping the value in % makes this a contains match. Example: 'A12' matches
                // 'XA123'.
                parms.Add(DbHelperMySQL.Param("@car", "%" + filter.CarNumber + "%"));
                return "CarNumber like @car";
            }
            // 1=1 means the "where" written by Table always has a condition after it.
            return "1=1";
        }

        /// <summary>
        /// Adds a GroupType equality to the car condition when a group is given. A null or empty
        /// groupType places no limit on the group.
        /// </summary>
        private static string CameraCondition(ParkingRecordFilter filter, string groupType, List<MySqlParameter> parms)
        {
            string condition = CarCondition(filter, parms);
            if (string.IsNullOrEmpty(groupType))
                return condition;
            parms.Add(DbHelperMySQL.Param("@group", groupType));
            return condition + " and GroupType=@group";
        }

        /// <summary>
        /// 车辆出入场记录(AreaVideoRecord)的条数
        /// </summary>
        public int FindCountByFilterAreaVideoRecord(ParkingRecordFilter filter)
        {
            List<MySqlParameter> parms = new List<MySqlParameter>();
            // CarCondition fills the same list object that Count then binds, so the parameters
            // match the placeholders in the condition.
            return areaVideo.Count(CarCondition(filter, parms), parms);
        }

        /// <summary>
        /// 车辆出入场记录(AreaVideoRecord)
        /// </summary>
        public Collection<AreaVideoRecord> FindByFilterAreaVideoRecord(ParkingRecordFilter filter)
        {
            // pageSize 0 turns off paging, so every matching record is returned newest first.
            return FindByFilterAreaVideoRecord(filter, 1, 0);
        }

        /// <summary>
        /// 车辆出入场记录(AreaVideoRecord)的一页
        /// </summary>
        public Collection<AreaVideoRecord> FindByFilterAreaVideoRecord(ParkingRecordFilter filter, int pageIndex, int pageSize)
        {
            List<MySqlParameter> parms = new List<MySqlParameter>();
            return areaVideo.Find(CarCondition(filter, parms), parms, pageIndex, pageSize);
        }

        /// <summary>
        /// 摄像机抓拍记录(CameraRecord, 组类型为 groupType)的条数
        /// </summary>
        public int FindCountByFilterCameraRecord(ParkingRecordFilter filter, string groupType)
        {
            List<MySqlParameter> parms = new List<MySqlParameter>();
            return camera.Count(CameraCondition(filter, groupType, parms), parms);
        }

        /// <summary>
        /// 摄像机抓拍记录(CameraRecord)
        /// </summary>
        public Collection<CameraRecord> FindByFilterCameraRecord(ParkingRecordFilter filter, string groupType)
        {
            return FindByFilterCameraRecord(filter, 1, 0, groupType);
        }

        /// <summary>
        /// 摄像机抓拍记录(CameraRecord)的一页
        /// </summary>
        public Collection<CameraRecord> FindByFilterCameraRecord(ParkingRecordFilter filter, int pageIndex, int pageSize, string groupType)
        {
            List<MySqlParameter> parms = new List<MySqlParameter>();
            return camera.Find(CameraCondition(filter, groupType, parms), parms, pageIndex, pageSize);
        }

        /// <summary>
        /// 中间机采集记录(TerminalStopSignRecord)的条数
        /// </summary>
        public int FindCountByFilterTerminalStopSignRecord(ParkingRecordFilter filter)
        {
            List<MySqlParameter> parms = new List<MySqlParameter>();
            return stopSign.Count(CarCondition(filter, parms), parms);
        }

        /// <summary>
        /// 中间机采集记录(TerminalStopSignRecord)
        /// </summary>
        public Collection<TerminalStopSignRecord> FindByFilterTerminalStopSignRecord(ParkingRecordFilter filter)
        {
            return FindByFilterTerminalStopSignRecord(filter, 1, 0);
        }

        /// <summary>
        /// 中间机采集记录(TerminalStopSignRecord)的一页
        /// </summary>
        public Collection<TerminalStopSignRecord> FindByFilterTerminalStopSignRecord(ParkingRecordFilter filter, int pageIndex, int pageSize)
        {
            List<MySqlParameter> parms = new List<MySqlParameter>();
            return stopSign.Find(CarCondition(filter, parms), parms, pageIndex, pageSize);
        }

        /// <summary>
        /// 该车牌最新的出入场记录(AreaVideoRecord)
        /// </summary>
        public AreaVideoRecord FindAreaVideoRecordByCarNumber(string carNumber)
        {
            // Page 1 with size 1, under the newest-first order, yields the latest record. This is
            // an exact match, unlike the contains search, and FirstOrDefault gives null when
            // nothing matches.
            return areaVideo.Find("CarNumber=@car", new List<MySqlParameter> { DbHelperMySQL.Param("@car", carNumber) }, 1, 1).FirstOrDefault();
        }

        /// <summary>
        /// 该车牌最新的抓拍记录(CameraRecord)
        /// </summary>
        public CameraRecord FindCameraRecordByCarNumber(string carNumber)
        {
            return camera.Find("CarNumber=@car", new List<MySqlParameter> { DbHelperMySQL.Param("@car", carNumber) }, 1, 1).FirstOrDefault();
        }

        /// <summary>
        /// 该标志号最新的中间机采集记录(TerminalStopSignRecord)
        /// </summary>
        public TerminalStopSignRecord FindStopSignRecordBySignNumber(string signNumber)
        {
            return stopSign.Find("SignNumber=@sign", new List<MySqlParameter> { DbHelperMySQL.Param("@sign", signNumber) }, 1, 1).FirstOrDefault();
        }

        /// <summary>
        /// 临时车交费表(场内车辆 tc_usercrdtm_in)中符合条件的条数
        /// </summary>
        public int SearchCarFormFeeCount(string sqlWhere)
        {
            // The raw condition text is used without parameters. A null or blank sqlWhere counts
            // every row.
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select count(1) from tc_usercrdtm_in" + Where(sqlWhere)));
        }

        /// <summary>
        /// 临时车交费表(场内车辆 tc_usercrdtm_in)中符合条件的记录, 最新入场的在前
        /// </summary>
        public Collection<UserCrdtm_In> SearchCarFormFee(string sqlWhere)
        {
            return SearchCarFormFeeByFilter(sqlWhere, 1, 0);
        }

        /// <summary>
        /// 临时车交费表(场内车辆 tc_usercrdtm_in)中符合条件的一页
        /// </summary>
        public Collection<UserCrdtm_In> SearchCarFormFeeByFilter(string sqlWhere, int pageIndex, int pageSize)
        {
            // Entry time Crdtm is newest first, and RecordID breaks ties. Paging uses the same
            // offset rule as Table.Find.
            string sql = "select * from tc_usercrdtm_in" + Where(sqlWhere) + " order by Crdtm desc, RecordID desc";
            if (pageSize > 0)
                sql += " limit " + Math.Max(pageIndex - 1, 0) * pageSize + "," + pageSize;
            // The SQL is built here because it orders by Crdtm, while Table.Find orders by
            // RecordTime. The wrapper is used only for its DataViewToList.
            return new Collection<UserCrdtm_In>(userCrdtmIn.DataViewToList(DbHelperMySQL.Query(sql).Tables[0]));
        }

        /// <summary>
        /// 查询车牌的所有前缀: 出入场记录中以 carNumber 开头、多一个字的车牌前缀
        /// </summary>
        public Collection<string> FindByNumber(string carNumber)
        {
            // Example: with plates 'AB123', 'AB456' and 'AC1', carNumber 'AB' returns 'AB1' and
            // 'AB4'. Plates equal to carNumber are excluded by the length test. char_length counts
            // characters, not bytes, and a null carNumber matches nothing.
            DataSet ds = DbHelperMySQL.Query("select distinct left(CarNumber, char_length(@num)+1) from AreaVideoRecord"
                + " where left(CarNumber, char_length(@num))=@num and char_length(CarNumber)>char_length(@num) order by 1", DbHelperMySQL.Param("@num", carNumber));
            return new Collection<string>(ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList());
        }

        /// <summary>
        /// 查询车场停车数: 场内车辆(tc_usercrdtm_in, 已入场未出场)中符合条件的条数
        /// </summary>
        public int FindParkingCount(string sqlWhere)
        {
            // This runs the same count as SearchCarFormFeeCount.
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select count(1) from tc_usercrdtm_in" + Where(sqlWhere)));
        }

        /// <summary>
        /// 真实车场ID对应的车场编号(tc_parkinglot), 没有时为空串
        /// </summary>
        public string FindParkingNoByRealParkingId(string id)
        {
            object obj = DbHelperMySQL.GetSingle("select ParkingNo from tc_parkinglot where RealParkingId=@id limit 1", DbHelperMySQL.Param("@id", id));
            // GetSingle already turns DBNull into null, so both a missing row and a NULL ParkingNo
            // give an empty string.
            return obj == null ? "" : obj.ToString();
        }

        /// <summary>
        /// A null or blank condition adds no "where" clause, so every row is included. Any other
        /// text is appended as is.
        /// </summary>
        private static string Where(string sqlWhere)
        {
            return string.IsNullOrWhiteSpace(sqlWhere) ? "" : " where " + sqlWhere;
        }
    }
}
