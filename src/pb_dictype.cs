/*
 * Business-layer wrapper whose CreateJMKindDic passes straight to the data-access object that
 * DataAccess creates for each instance.
 */
namespace DormeVo.BLL
{
    /// <summary>
    /// 字典
    /// </summary>
    public class pb_dictype
    {
        private readonly DormeVo.IDAL.Ipb_dictype dal = DormeVo.DALFactory.DataAccess.Createpb_dictype();

        /// <summary>
        /// 写入减免种类的字典项(已有时不再写)
        /// </summary>
        public bool CreateJMKindDic(string name, string kind)
        {
            return dal.CreateJMKindDic(name, kind);
        }
    }
}
