/*
 * Reuses all tc_usercrdtm behaviour against the history table; its constructor swaps the inherited
 * protected dal for the history data access object.
 */
using DormeVo.Model;
namespace DormeVo.BLL
{
    /// <summary>
    /// tc_usercrdtmhistory
    /// </summary>
    public class tc_usercrdtmhistory:tc_usercrdtm
    {
        public tc_usercrdtmhistory()
        {
            //为了让新表与老表的操作互不干扰，需要在创建一个新表操作（新的IDAL与DAL）
            //新建的IDAL与DAL 与老的IDAL/DAL操作方式完全相同，只是指定不同的DAL类 
            dal = DormeVo.DALFactory.DataAccess.Createtc_usercrdtmhistory();
        }
    }
}
