/*
 * Serializable model for an exit record, linking it to an entry through InRecordId and carrying
 * times, charge, operator and upload flag.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_usercrdtmout_anomaly:出场异常记录
    /// </summary>
    [Serializable]
    public partial class tc_usercrdtmout_anomaly
    {
        public int RecordID { get; set; }
        public int ChannelID { get; set; }
        public string CarCode { get; set; }
        public string UserName { get; set; }
        public int ChargeRuleID { get; set; }
        public string ImagePath { get; set; }
        public DateTime InTime { get; set; }
        /// <summary>
        /// InTime and OutCrdtm are separate DateTime values.
        /// </summary>
        public DateTime OutCrdtm { get; set; }
        public decimal ChargeMoney { get; set; }
        public int OperatorID { get; set; }
        public int InRecordId { get; set; }
        public bool IsUpload { get; set; }
    }
}
