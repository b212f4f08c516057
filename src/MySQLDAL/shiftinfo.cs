/*
 * Data access for shift records in shiftinfo, keyed on Recordid, together with the charge records
 * in tc_chargerecordinfo that a shift covers. A shift covers its cashier's charge records whose
 * RecordId is above BeginChargeID and at most EndChargeID. GetMaxChargeID and the next-record
 * queries read charge IDs relative to such a bound. GetTotal joins each shift to the charge
 * records in its range and sums them per shift.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:shiftinfo
    /// </summary>
    public class shiftinfo : DalBase<DormeVo.Model.shiftinfo>, DormeVo.IDAL.Ishiftinfo
    {
        public shiftinfo() : base("shiftinfo", "Recordid")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.shiftinfo model)
        {
            return Insert(model) > 0;
        }

        /// <summary>
        /// 增加一条数据, 返回记录ID
        /// </summary>
        public int AddEx(DormeVo.Model.shiftinfo model)
        {
            return Insert(model);
        }

        /// <summary>
        /// 收费员最新的班次记录ID, 没有时为0
        /// </summary>
        public int GetMaxOperID(int operid)
        {
            // ifnull inside the SQL gives 0 for a cashier with no shift row, so the conversion
            // never sees null.
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select ifnull(max(Recordid),0) from shiftinfo where OperID=@oper", P("@oper", operid)));
        }

        /// <summary>
        /// 车场(收费记录的ParkingLotID)最大的收费记录ID, 没有时为0
        /// </summary>
        public int GetMaxChargeID(int stationid)
        {
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select ifnull(max(RecordId),0) from tc_chargerecordinfo where ParkingLotID=@lot", P("@lot", stationid)));
        }

        /// <summary>
        /// 收费员在 chargeid 之后的全部收费记录
        /// </summary>
        public DataSet GetNextMaxChargeID(int operid, int chargeid)
        {
            // The match is strictly greater than chargeid, in ascending order. Passing a shift's
            // last ID returns only later records, and passing 0 returns all of the cashier's
            // records with a positive RecordId.
            return DbHelperMySQL.Query("select * from tc_chargerecordinfo where ChargeUserID=@oper and RecordId>@charge order by RecordId", P("@oper", operid), P("@charge", chargeid));
        }

        /// <summary>
        /// 收费员在 chargeid 之后的下一条收费记录
        /// </summary>
        public DataSet GetNextChargeID(int operid, int chargeid)
        {
            return DbHelperMySQL.Query("select * from tc_chargerecordinfo where ChargeUserID=@oper and RecordId>@charge order by RecordId limit 1", P("@oper", operid), P("@charge", chargeid));
        }

        /// <summary>
        /// 各班次所含收费记录(收费员的 BeginChargeID 之后至 EndChargeID)的合计, strWhere 为收费记录条件
        /// </summary>
        public DataSet GetTotal(string strWhere)
        {
            // This is an inner join, so a shift with no charge record in its range is left out.
            // Example: BeginChargeID 100 and EndChargeID 105 take in the cashier's records 101 to
            // 105. strWhere is placed before "group by" and can use either the s. or the c.
            // columns.
            return DbHelperMySQL.Query("select s.*, count(c.RecordId) as ChargeCount, ifnull(sum(c.ChargeMoney),0) as ChargeMoney, ifnull(sum(c.RealChargeAmount),0) as RealChargeAmount"
                + " from shiftinfo s join tc_chargerecordinfo c on c.ChargeUserID=s.OperID and c.RecordId>s.BeginChargeID and c.RecordId<=s.EndChargeID"
                + Where(strWhere) + " group by s.Recordid order by s.Recordid");
        }

        /// <summary>
        /// 把合计行转成班次实体
        /// </summary>
        public List<DormeVo.Model.shiftinfo> DataSetToList(DataTable dt)
        {
            return DataViewToList(dt);
        }
    }
}
