/*
 * Business-layer access to channels that gets its data-access object from DataAccess once per
 * instance and forwards GetModel to it.
 */
using DormeVo.Model;
namespace DormeVo.BLL
{
    /// <summary>
    /// 通道
    /// </summary>
    public class tc_channel
    {
        private readonly DormeVo.IDAL.Itc_channel dal = DormeVo.DALFactory.DataAccess.Createtc_channel();

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.tc_channel GetModel(int ChannelID)
        {
            return dal.GetModel(ChannelID);
        }
    }
}
