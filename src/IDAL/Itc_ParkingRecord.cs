/*
 * Declares read-only parking record queries for three record kinds: area video, camera and
 * stop-sign terminal. Each kind is offered as a count, a full collection and a paged collection.
 * The interface adds single lookups by car number or sign number, and fee searches driven by a
 * where string.
 */
using System;
using System.Collections.ObjectModel;
using DormeVo.Model;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层: 停车记录查询
    /// </summary>
    public interface Itc_ParkingRecord
    {
        int FindCountByFilterAreaVideoRecord(ParkingRecordFilter filter);
        Collection<AreaVideoRecord> FindByFilterAreaVideoRecord(ParkingRecordFilter filter);
        /// <summary>
        /// Pair the paged overload with the matching count call to work out the number of pages;
        /// for example, 45 matches at a page size of 20 gives three pages.
        /// </summary>
        Collection<AreaVideoRecord> FindByFilterAreaVideoRecord(ParkingRecordFilter filter, int pageIndex, int pageSize);
        /// <summary>
        /// Only the camera variants take a groupType string, and the same value must go to both
        /// count and fetch for the totals to agree.
        /// </summary>
        int FindCountByFilterCameraRecord(ParkingRecordFilter filter, string groupType);
        Collection<CameraRecord> FindByFilterCameraRecord(ParkingRecordFilter filter, string groupType);
        Collection<CameraRecord> FindByFilterCameraRecord(ParkingRecordFilter filter, int pageIndex, int pageSize, string groupType);
        int FindCountByFilterTerminalStopSignRecord(ParkingRecordFilter filter);
        Collection<TerminalStopSignRecord> FindByFilterTerminalStopSignRecord(ParkingRecordFilter filter);
        Collection<TerminalStopSignRecord> FindByFilterTerminalStopSignRecord(ParkingRecordFilter filter, int pageIndex, int pageSize);
        AreaVideoRecord FindAreaVideoRecordByCarNumber(string carNumber);
        CameraRecord FindCameraRecordByCarNumber(string carNumber);
        TerminalStopSignRecord FindStopSignRecordBySignNumber(string signNumber);
        int SearchCarFormFeeCount(string sqlWhere);
        Collection<UserCrdtm_In> SearchCarFormFee(string sqlWhere);
        Collection<UserCrdtm_In> SearchCarFormFeeByFilter(string sqlWhere, int pageIndex, int pageSize);
        Collection<string> FindByNumber(string carNumber);
        int FindParkingCount(string sqlWhere);
        string FindParkingNoByRealParkingId(string id);
    }
}
