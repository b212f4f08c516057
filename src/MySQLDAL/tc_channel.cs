/*
 * Binds DalBase to the tc_channel table keyed by ChannelID and adds no members of its own.
 */
using System;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_channel
    /// </summary>
    public class tc_channel : DalBase<DormeVo.Model.tc_channel>, DormeVo.IDAL.Itc_channel
    {
        public tc_channel() : base("tc_channel", "ChannelID")
        { }
    }
}
