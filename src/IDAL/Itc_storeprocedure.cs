using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层: 存储过程
    /// </summary>
    public interface Itc_storeprocedure
    {
        DataSet RunProcedure(string proName, string strWhere);
    }
}
