/*
 * Declares only an Add that returns an int, a per-record upload flag setter and a
 * DataTable-to-list converter for tc_chargerecordinfobackup.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_chargerecordinfobackup
    /// </summary>
    public interface Itc_chargerecordinfobackup
    {
        int Add(DormeVo.Model.tc_chargerecordinfobackup model);
        bool UpdateUploadState(int recordID, bool IsUpload);
        List<DormeVo.Model.tc_chargerecordinfobackup> DataViewToList(DataTable dt);
    }
}
