/*
 * Declares add, exists, update and upload-flag calls for pb_delholidayinfo rows; all return bool,
 * so Add gives back no key.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pb_delholidayinfo
    /// </summary>
    public interface Ipb_delholidayinfo
    {
        bool Add(DormeVo.Model.pb_delholidayinfo model);
        bool Exists(int ID);
        bool Update(DormeVo.Model.pb_delholidayinfo model);
        bool UpdateUploadState(int recordID, bool IsUpload);
    }
}
