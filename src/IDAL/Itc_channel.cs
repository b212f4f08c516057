/*
 * Declares one lookup that returns a tc_channel model by channel id.
 */
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_channel
    /// </summary>
    public interface Itc_channel
    {
        DormeVo.Model.tc_channel GetModel(int ChannelID);
    }
}
