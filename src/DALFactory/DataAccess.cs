/*
 * A static factory that hands out the MySQL data-access classes behind their IDAL interfaces, so
 * code holding only the interface needs no change if a class returned here is swapped. Every
 * method builds a fresh instance on each call, and the factory keeps no cache or shared state; any
 * state lives in the returned object or the database. Most methods map one interface to the class
 * of the same table name. A few method names don't match their class, and two methods reuse a
 * class against a history table.
 */
namespace DormeVo.DALFactory
{
    /// <summary>
    /// 抽象工厂: 创建 MariaDB 数据访问类
    /// </summary>
    public static class DataAccess
    {
        public static DormeVo.IDAL.Ipb_delholidayinfo Createpb_delholidayinfo()
        {
            // Each call constructs a new object, so a caller that wants to reuse one must keep it
            // itself.
            return new DormeVo.MySQLDAL.pb_delholidayinfo();
        }

        public static DormeVo.IDAL.Ipb_public_param Createpb_public_param()
        {
            return new DormeVo.MySQLDAL.pb_public_param();
        }

        public static DormeVo.IDAL.Ipb_rolegroup Createpb_rolegroup()
        {
            return new DormeVo.MySQLDAL.pb_rolegroup();
        }

        public static DormeVo.IDAL.Ipb_rulegroup Createpb_rulegroup()
        {
            return new DormeVo.MySQLDAL.pb_rulegroup();
        }

        public static DormeVo.IDAL.Ipb_systemerrorlogs Createpb_systemerrorlogs()
        {
            return new DormeVo.MySQLDAL.pb_systemerrorlogs();
        }

        public static DormeVo.IDAL.Ipi_client Createpi_client()
        {
            return new DormeVo.MySQLDAL.pi_client();
        }

        public static DormeVo.IDAL.Ipi_package Createpi_package()
        {
            return new DormeVo.MySQLDAL.pi_package();
        }

        public static DormeVo.IDAL.Ipi_parameter Createpi_parameter()
        {
            return new DormeVo.MySQLDAL.pi_parameter();
        }

        /// <summary>
        /// Named for tc_shiftinfo but returns the shiftinfo class through Ishiftinfo, so search for
        /// this method name, not the class, when tracing callers.
        /// </summary>
        public static DormeVo.IDAL.Ishiftinfo Createtc_shiftinfo()
        {
            return new DormeVo.MySQLDAL.shiftinfo();
        }

        /// <summary>
        /// The returned helper's methods take the table name on each call instead of being tied to
        /// one table.
        /// </summary>
        public static DormeVo.IDAL.Ipb_GetDataByStoredProcedure Createtc_GetDataByStoredProcedure()
        {
            return new DormeVo.MySQLDAL.pb_GetDataByStoredProcedure();
        }

        public static DormeVo.IDAL.Itc_Charge_JM Createtc_Charge_JM()
        {
            return new DormeVo.MySQLDAL.tc_Charge_JM();
        }

        /// <summary>
        /// The method name ends in SrchDao like its class, but it returns Itc_ParkingRecord, a
        /// query-only contract with no Add or Update.
        /// </summary>
        public static DormeVo.IDAL.Itc_ParkingRecord Createtc_ParkingRecordSrchDao()
        {
            return new DormeVo.MySQLDAL.tc_ParkingRecordSrchDao();
        }

        public static DormeVo.IDAL.Itc_carcoderelief Createtc_carcoderelief()
        {
            return new DormeVo.MySQLDAL.tc_carcoderelief();
        }

        /// <summary>
        /// Built with the parameterless constructor, unlike Createtc_chargerecordinfohistory, which
        /// passes a table name to the same class.
        /// </summary>
        public static DormeVo.IDAL.Itc_chargerecordinfo Createtc_chargerecordinfo()
        {
            return new DormeVo.MySQLDAL.tc_chargerecordinfo();
        }

        /// <summary>
        /// Unlike its neighbours, this name has no tc prefix before chargerecordinfobackup, so
        /// callers must use this exact spelling.
        /// </summary>
        public static DormeVo.IDAL.Itc_chargerecordinfobackup Create_chargerecordinfobackup()
        {
            return new DormeVo.MySQLDAL.tc_chargerecordinfobackup();
        }

        public static DormeVo.IDAL.Itc_chargetypeandsourcetransfor Createtc_chargetypeandsourcetransfor()
        {
            return new DormeVo.MySQLDAL.tc_chargetypeandsourcetransfor();
        }

        public static DormeVo.IDAL.Itc_clearcarinforecords Createtc_clearcarinforecords()
        {
            return new DormeVo.MySQLDAL.tc_clearcarinforecords();
        }

        public static DormeVo.IDAL.Itc_cwnuminfo Createtc_cwnuminfo()
        {
            return new DormeVo.MySQLDAL.tc_cwnuminfo();
        }

        public static DormeVo.IDAL.Itc_deptcarinfo Createtc_deptcarinfo()
        {
            return new DormeVo.MySQLDAL.tc_deptcarinfo();
        }

        public static DormeVo.IDAL.Itc_dictionaryconvert Createtc_dictionaryconvert()
        {
            return new DormeVo.MySQLDAL.tc_dictionaryconvert();
        }

        public static DormeVo.IDAL.Itc_discountcouponrecords Createtc_discountcouponrecords()
        {
            return new DormeVo.MySQLDAL.tc_discountcouponrecords();
        }

        public static DormeVo.IDAL.Itc_discountprintrecords Createtc_discountprintrecords()
        {
            return new DormeVo.MySQLDAL.tc_discountprintrecords();
        }

        public static DormeVo.IDAL.Itc_flashcardchargeinfo Createtc_flashcardchargeinfo()
        {
            return new DormeVo.MySQLDAL.tc_flashcardchargeinfo();
        }

        public static DormeVo.IDAL.Itc_onedaychargeinfo Createtc_onedaychargeinfo()
        {
            return new DormeVo.MySQLDAL.tc_onedaychargeinfo();
        }

        public static DormeVo.IDAL.Itc_rentpayinfo Createtc_rentpayinfo()
        {
            return new DormeVo.MySQLDAL.tc_rentpayinfo();
        }

        public static DormeVo.IDAL.Itc_reservationinfo Createtc_reservationinfo()
        {
            return new DormeVo.MySQLDAL.tc_reservationinfo();
        }

        public static DormeVo.IDAL.Itc_rollback_backup Createtc_rollback_backup()
        {
            return new DormeVo.MySQLDAL.tc_rollback_backup();
        }

        public static DormeVo.IDAL.Itc_shm1cardrecords Createtc_shm1cardrecords()
        {
            return new DormeVo.MySQLDAL.tc_shm1cardrecords();
        }

        public static DormeVo.IDAL.Itc_systemcard Createtc_systemcard()
        {
            return new DormeVo.MySQLDAL.tc_systemcard();
        }

        /// <summary>
        /// The history counterpart, Createtc_usercrdtmhistory, builds this same class with an
        /// explicit table name; this one relies on the parameterless constructor.
        /// </summary>
        public static DormeVo.IDAL.Itc_usercrdtm Createtc_usercrdtm()
        {
            return new DormeVo.MySQLDAL.tc_usercrdtm();
        }

        public static DormeVo.IDAL.Itc_usercrdtm_in_auxiliary Createtc_usercrdtm_in_auxiliary()
        {
            return new DormeVo.MySQLDAL.tc_usercrdtm_in_auxiliary();
        }

        public static DormeVo.IDAL.Itc_usercrdtm_shsz_upload Createtc_usercrdtm_shsz_upload()
        {
            return new DormeVo.MySQLDAL.tc_usercrdtm_shsz_upload();
        }

        public static DormeVo.IDAL.Itc_usercrdtmout_anomaly Createtc_usercrdtmout_anomaly()
        {
            return new DormeVo.MySQLDAL.tc_usercrdtmout_anomaly();
        }

        public static DormeVo.IDAL.Itc_userinfo Createtc_userinfo()
        {
            return new DormeVo.MySQLDAL.tc_userinfo();
        }

        public static DormeVo.IDAL.Itc_userinfowhitereset Createtc_userinfowhitereset()
        {
            return new DormeVo.MySQLDAL.tc_userinfowhitereset();
        }

        public static DormeVo.IDAL.Iview_deptuser Createview_deptuser()
        {
            return new DormeVo.MySQLDAL.view_deptuser();
        }

        /// <summary>
        /// Returns view_statement through IView_statement, so the method, class and interface names
        /// all differ here.
        /// </summary>
        public static DormeVo.IDAL.IView_statement Createtc_Statement()
        {
            return new DormeVo.MySQLDAL.view_statement();
        }

        /// <summary>
        /// Same class as Createtc_chargerecordinfo, but its constructor argument points every
        /// Itc_chargerecordinfo call at tc_chargerecordinfohistory. The return type is identical,
        /// so a caller cannot tell the two instances apart by type.
        /// </summary>
        public static DormeVo.IDAL.Itc_chargerecordinfo Createtc_chargerecordinfohistory()
        {
            return new DormeVo.MySQLDAL.tc_chargerecordinfo("tc_chargerecordinfohistory");
        }

        /// <summary>
        /// Mirrors the charge-history method: the same tc_usercrdtm class and Itc_usercrdtm
        /// interface, pointed at tc_usercrdtmhistory by the constructor argument.
        /// </summary>
        public static DormeVo.IDAL.Itc_usercrdtm Createtc_usercrdtmhistory()
        {
            return new DormeVo.MySQLDAL.tc_usercrdtm("tc_usercrdtmhistory");
        }

        /// <summary>
        /// Ipb_department exposes only GetModel by department id, so callers holding this instance
        /// can only read.
        /// </summary>
        public static DormeVo.IDAL.Ipb_department Createpb_department()
        {
            return new DormeVo.MySQLDAL.pb_department();
        }

        public static DormeVo.IDAL.Ipb_dictype Createpb_dictype()
        {
            return new DormeVo.MySQLDAL.pb_dictype();
        }

        /// <summary>
        /// Itc_channel likewise offers only GetModel by channel id.
        /// </summary>
        public static DormeVo.IDAL.Itc_channel Createtc_channel()
        {
            return new DormeVo.MySQLDAL.tc_channel();
        }

        public static DormeVo.IDAL.Itc_storeprocedure Createtc_storeprocedure()
        {
            return new DormeVo.MySQLDAL.tc_storeprocedure();
        }
    }
}
