/*
 * Plain serializable record shapes for entry and exit, camera, terminal and in-lot vehicle data,
 * each pairing an int key with a plate string and a DateTime.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// 车辆出入场记录
    /// </summary>
    [Serializable]
    public class AreaVideoRecord
    {
        public int ID { get; set; }
        public string CarNumber { get; set; }
        public DateTime RecordTime { get; set; }
    }

    /// <summary>
    /// 摄像机抓拍记录
    /// </summary>
    [Serializable]
    public class CameraRecord
    {
        public int ID { get; set; }
        public string CarNumber { get; set; }
        /// <summary>
        /// GroupType is a string here, while tc_userinfo.GroupType is an int.
        /// </summary>
        public string GroupType { get; set; }
        public DateTime RecordTime { get; set; }
    }

    /// <summary>
    /// 中间机采集记录
    /// </summary>
    [Serializable]
    public class TerminalStopSignRecord
    {
        public int ID { get; set; }
        public string SignNumber { get; set; }
        public string CarNumber { get; set; }
        public DateTime RecordTime { get; set; }
    }

    /// <summary>
    /// tc_usercrdtm_in:场内车辆(临时车交费)
    /// </summary>
    [Serializable]
    public class tc_usercrdtm_in
    {
        public int RecordID { get; set; }
        public string CarCode { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// This class times the record with Crdtm, where the classes above use RecordTime.
        /// </summary>
        public DateTime Crdtm { get; set; }
        /// <summary>
        /// Money is held as decimal, as in the other charge models.
        /// </summary>
        public decimal ChargeMoney { get; set; }
    }

    /// <summary>
    /// 场内车辆, 同 tc_usercrdtm_in
    /// </summary>
    [Serializable]
    public class UserCrdtm_In : tc_usercrdtm_in
    {
    }
}
