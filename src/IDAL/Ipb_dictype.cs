/*
 * Declares one bool call that creates a JM-kind entry from a name and a kind.
 */
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pb_dictype
    /// </summary>
    public interface Ipb_dictype
    {
        bool CreateJMKindDic(string name, string kind);
    }
}
