using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_chargerecordinfobackup:收费记录备份
    /// </summary>
    [Serializable]
    public partial class tc_chargerecordinfobackup : tc_chargerecordinfo
    {
    }
}
