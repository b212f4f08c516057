/*
 * Serializable model linking an int ChannelID and a name to a ChargeRuleID.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_channel:通道
    /// </summary>
    [Serializable]
    public partial class tc_channel
    {
        public int ChannelID { get; set; }
        public string ChannelName { get; set; }
        public int ChargeRuleID { get; set; }
    }
}
