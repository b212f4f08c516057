using System.Data;
namespace DormeVo.BLL
{
    /// <summary>
    /// 存储过程
    /// </summary>
    public class tc_storeprocedure
    {
        /// <summary>
        /// 以条件为参数执行存储过程 proName, 返回其结果
        /// </summary>
        public static DataSet RunProcedure(string proName, string strWhere)
        {
            return DormeVo.DALFactory.DataAccess.Createtc_storeprocedure().RunProcedure(proName, strWhere);
        }
    }
}
