/*
 * Binds DalBase to tc_chargerecordinfo_ex with a RecordId key. It implements no interface and
 * offers only DalBase's members.
 */
using System;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_chargerecordinfo_ex (由续费事务写入)
    /// </summary>
    public class tc_chargerecordinfo_ex : DalBase<DormeVo.Model.tc_chargerecordinfo_ex>
    {
        public tc_chargerecordinfo_ex() : base("tc_chargerecordinfo_ex", "RecordId")
        { }
    }
}
