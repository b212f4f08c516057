/*
 * Serializable entry and exit record with two plate fields, a time, channel and lot IDs, an image
 * path, a GUID string and two upload flags.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_usercrdtm:出入场记录
    /// </summary>
    [Serializable]
    public partial class tc_usercrdtm
    {
        public int RecordID { get; set; }
        public string Serial { get; set; }
        public string CarCode { get; set; }
        public string CarCode2 { get; set; }
        public DateTime Crdtm { get; set; }
        /// <summary>
        /// InOrOut is a plain int, not an enum.
        /// </summary>
        public int InOrOut { get; set; }
        public int ChargeRuleID { get; set; }
        public string ImagePath { get; set; }
        public string GUID { get; set; }
        public int parkingLotID { get; set; }
        public int ChannelID { get; set; }
        /// <summary>
        /// IsUpload and IsUploadImage are separate flags, each with its own update method in
        /// Itc_usercrdtm.
        /// </summary>
        public bool IsUpload { get; set; }
        public bool IsUploadImage { get; set; }
    }
}
