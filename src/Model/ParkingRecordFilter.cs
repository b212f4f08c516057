/*
 * Holds the query criteria for parking records and defines two enums whose members carry explicit
 * integer values.
 */
using System;
using System.Collections.ObjectModel;
namespace DormeVo.Model
{
    /// <summary>
    /// 停车记录查询条件
    /// </summary>
    [Serializable]
    public class ParkingRecordFilter
    {
        /// <summary>
        /// Typed int? rather than the SearchType enum, so it can be null, and 0 or 1 match the
        /// enum's members only by value.
        /// </summary>
        public int? SearchType { get; set; }
        public string CarNumber { get; set; }
        public string CarNumber1 { get; set; }
        public string CarNumber2 { get; set; }
        public string CarNumber3 { get; set; }
        public string CarNumber4 { get; set; }
        public string CarNumber5 { get; set; }
        public string CarNumber6 { get; set; }
        public string CarNumber7 { get; set; }
        /// <summary>
        /// A separate collection of plate strings beside the seven numbered CarNumber fields; it is
        /// null unless set.
        /// </summary>
        public Collection<string> CarNumbersForQuick { get; set; }
    }

    /// <summary>
    /// 查询方式
    /// </summary>
    public enum SearchType
    {
        模糊 = 0,
        快速 = 1
    }

    /// <summary>
    /// 本地金额类型: 1 续费, 4 充值
    /// </summary>
    public enum LocalAmountType
    {
        /// <summary>
        /// The values are explicit, so casting a stored 1 or 4 maps straight to a member; 2 and 3
        /// have no member.
        /// </summary>
        Renewal = 1,
        Balance = 4
    }
}
