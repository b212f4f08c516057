/*
 * Charge records are read, written and checked through this business layer, and almost every call
 * is handed to the data access object held in dal. The lookups build WHERE text by concatenation,
 * pass every free text value through EscapeSql, and format times as yyyy-MM-dd HH:mm:ss so they
 * compare to the second. Rows come back as a DataSet and are turned into models by
 * DataTableToList, which leaves out any row the data layer maps to null. The Add_ChargeInfo
 * overloads fill a record from a user or a department user and save it through Add. The history
 * subclass swaps dal in its constructor, so the same methods then run against the history table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Maticsoft.Common;
using DormeVo.IDAL;
using DormeVo.Model;
using DormeVo.DALFactory;
using System.Linq;

namespace DormeVo.BLL
{
	/// <summary>
	/// tc_chargerecordinfo
	/// </summary>
	public class tc_chargerecordinfo
	{
        /// <summary>
        /// Protected and not readonly because the subclass below assigns it again in its
        /// constructor; every method that goes through dal follows that swap, including
        /// GetTotalCount, which takes its table name from dal.
        /// </summary>
        protected Itc_chargerecordinfo dal = DataAccess.Createtc_chargerecordinfo();
        /// <summary>
        /// Created by the stored procedure factory and used only by Get_RecordPage and
        /// GetSumOfReducAndRealCost; being readonly and private, it stays the same object in the
        /// history subclass.
        /// </summary>
        private readonly Ipb_GetDataByStoredProcedure dalRecord = DataAccess.Createtc_GetDataByStoredProcedure();
		public tc_chargerecordinfo()
		{}
	  
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int RecordId)
        {
            return dal.Exists(RecordId);
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_chargerecordinfo model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.tc_chargerecordinfo model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int RecordId)
        {
            return dal.Delete(RecordId);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string RecordIdlist )
        {
            return dal.DeleteList(RecordIdlist);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.tc_chargerecordinfo GetModel(int RecordId)
        {
            return dal.GetModel(RecordId);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public DormeVo.Model.tc_chargerecordinfo GetModelByCache(int RecordId)
        {
            // One cache slot per record id, for example id 42 gives the key
            // tc_chargerecordinfoModel-42.
            string CacheKey = "tc_chargerecordinfoModel-" + RecordId;
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(RecordId);
                try
                {
                    if (objModel != null)
                    {
                        // The entry expires at an absolute time, now plus the configured number of
                        // minutes, with no sliding window; a null model is never cached, so a
                        // missing id goes to the database on every call.
                        int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
                        DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
           // A failed lookup throws to the caller; only a failure in caching is swallowed, so
           // null means "missing".
           return (DormeVo.Model.tc_chargerecordinfo)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }


        /// <summary>
        /// 获取充值统计列表
        /// </summary>
        public DataSet GetChargeRecordCountList(string strWhere)
        {
            return dal.GetChargeRecordCountList(strWhere);
        }
        /// <summary>
        /// 获取充值统计列表
        /// </summary>
        public DataSet Get_ChrageCountList(string tableName, string strWhere)
        {
            return dal.Get_ChrageCountList(tableName, strWhere);
        }

        /// <summary>
        /// 获取消费班班次信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet Get_ShiftInfo(string strWhere)
        {
            return dal.Get_ShiftInfo(strWhere);
        }

        public DormeVo.Model.PreferentialContent GetOtherReduction(string strWhere)
        {
            return dal.GetOtherReduction(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DormeVo.Model.tc_chargerecordinfo> GetModelList(string strWhere)
        {
            // Returns null when the data layer gives no DataSet or one with no tables, but an
            // empty list when the table has no rows.
            DataSet ds = dal.GetList(strWhere);
            if (ds != null && ds.Tables.Count > 0)
            {
                return DataTableToList(ds.Tables[0]);
            }
            return null;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DormeVo.Model.tc_chargerecordinfo> DataTableToList(DataTable dt)
        {
            // The list is created before the row count is read, so an empty table gives an empty
            // list, never null.
            List<DormeVo.Model.tc_chargerecordinfo> modelList = new List<DormeVo.Model.tc_chargerecordinfo>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.tc_chargerecordinfo model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // A row the data layer maps to null is dropped, so the list can be shorter
                    // than the table and indexes into it need not match row indexes.
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // An empty filter text asks the data layer for the list without any condition.
            return GetList("");
        }

        /// <summary>
        /// 卡在指定时间内是否已有收费记录
        /// </summary>
        /// <param name="Serial"></param>
        /// <returns></returns>
        public bool IsExistOneMintuesBySerial(string Serial,int repertrecordtime)
        {
            bool result = false;
            // Asks for just the newest record of the card, ordered by ChargeDate descending.
            DataSet ds = GetList(1,"Serial='" + EscapeSql(Serial) + "'", "ChargeDate desc");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // The stored value goes through its string form and back, using DateTime.Parse
                // with the current culture.
                DateTime chargeTime = DateTime.Parse(ds.Tables[0].Rows[0]["ChargeDate"].ToString());
                // Example: the last charge was 40 seconds ago and repertrecordtime is 60, so 40 <
                // 60 and the result is true; at 75 seconds it is false.
                if ((DateTime.Now - chargeTime).TotalSeconds < repertrecordtime)
                {
                    result = true;// 指定时间内交易过，不再处理
                }
            }
            return result;
        }

        /// <summary>
        /// 车牌在指定时间内是否已有收费记录
        /// </summary>
        /// <param name="CarCode"></param>
        /// <returns></returns>
        public bool IsExistOneMintuesByCarCode(string CarCode, int repertrecordtime)
        {
            bool result = false;
            // Same test as the card version above, keyed by plate instead of card serial.
            DataSet ds = GetList(1, "CarCode='" + EscapeSql(CarCode) + "'", "ChargeDate desc");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DateTime chargeTime = DateTime.Parse(ds.Tables[0].Rows[0]["ChargeDate"].ToString());
                if ((DateTime.Now - chargeTime).TotalSeconds < repertrecordtime)
                {
                    result = true;// 指定时间内交易过，不再处理
                }
            }
            return result;
        }

        /// <summary>
        /// 添加一条收费记录
        /// </summary>
        /// <param name="model_userinfo"></param>
        /// <param name="OperatorID"></param>
        /// <param name="Amount"></param>
        /// <param name="AmountType">0:现金；1银行卡；2移动支付</param>
        public bool Add_ChargeInfo(DormeVo.Model.tc_userinfo model_userinfo, int OperatorID, int AmountType, string Amount,string chargeSource = "0")
        {
            // Forwards with ChargeType 0, so a call without a charge type records a normal charge.
            return Add_ChargeInfo(model_userinfo, OperatorID, AmountType, Amount, 0, chargeSource);
        }

        /// <summary>
        /// 添加一条收费记录
        /// </summary>
        /// <param name="model_userinfo"></param>
        /// <param name="OperatorID"></param>
        /// <param name="Amount"></param>
        /// <param name="AmountType">0:现金；1银行卡；2移动支付</param>
        public bool Add_ChargeInfo(DormeVo.Model.tc_userinfo model_userinfo, int OperatorID, int AmountType, string Amount, int ChargeType ,string chargeSource = "0")
        {
            // Entry and exit times come from the user's Bgndt and Enddt, and the payment time is
            // the current time; decimal.Parse throws on text that is not a number, before anything
            // is saved. True only when Add returns a value above zero.
            return this.Add(Build_ChargeInfo(model_userinfo, model_userinfo.Bgndt, model_userinfo.Enddt, DateTime.Now, OperatorID, AmountType, decimal.Parse(Amount), ChargeType, chargeSource)) > 0;
        }
        /// <summary>
        /// Builds the record in memory only and does not save it; callers pass it to Add
        /// themselves. ParkingLotID is never set here, and CarType is fixed at 1.
        /// </summary>
        public DormeVo.Model.tc_chargerecordinfo Build_ChargeInfo(DormeVo.Model.tc_userinfo model_userinfo, DateTime InTime, DateTime OutTime, DateTime PayTime, int OperatorID, int AmountType, decimal Amount, int chargeType = 0, string chargeSource = "0", int deviceId =0)
        {
            DormeVo.Model.tc_chargerecordinfo recordinfomodel = new DormeVo.Model.tc_chargerecordinfo();
            recordinfomodel.ChargeUserID = OperatorID;
            recordinfomodel.AmountType = AmountType; //0:现金；1银行卡；2移动支付
            recordinfomodel.EmplyNo = model_userinfo.UserNo;
            recordinfomodel.EmplyName = model_userinfo.UserName;
            recordinfomodel.ChargeRuleID = model_userinfo.ChargeRuleID;
            recordinfomodel.CarStyleid = model_userinfo.CarStyleid;
            // The plate is the first non-blank one of CarCode, CarCode1, CarCode2, CarCode3 and
            // CarCode4, in that order; if every one is blank the record's CarCode is left unset.
            if (!string.IsNullOrWhiteSpace(model_userinfo.CarCode))
            {
                recordinfomodel.CarCode = model_userinfo.CarCode;
            }
            else if (!string.IsNullOrWhiteSpace(model_userinfo.CarCode1))
            {
                recordinfomodel.CarCode = model_userinfo.CarCode1;
            }
            else if (!string.IsNullOrWhiteSpace(model_userinfo.CarCode2))
            {
                recordinfomodel.CarCode = model_userinfo.CarCode2;
            }
            else if (!string.IsNullOrWhiteSpace(model_userinfo.CarCode3))
            {
                recordinfomodel.CarCode = model_userinfo.CarCode3;
            }
            else if (!string.IsNullOrWhiteSpace(model_userinfo.CarCode4))
            {
                recordinfomodel.CarCode = model_userinfo.CarCode4;
            }
            recordinfomodel.CarLabel = model_userinfo.CarLabel;
            recordinfomodel.CarColor = model_userinfo.CarColor;
            // The charged amount and the amount actually received are both set to Amount, since
            // this path applies no reduction.
            recordinfomodel.RealChargeAmount = Amount;
            recordinfomodel.ChargeMoney = Amount;
            recordinfomodel.ReductionType = 0; //0   优惠减免  1   人工减免   
            recordinfomodel.InTime = InTime;
            recordinfomodel.OutTime = OutTime;
            recordinfomodel.ChargeDate = PayTime;
            recordinfomodel.ChargeType = chargeType; //0   正常收费2  补费   5   超时45 罚款10按时间段收费   20   按时间次数段收费  15   按日累计收费100临停104补费查询107token方式104503月卡超期自动续费109：无牌车收费110： 逃单计费103追缴  
            recordinfomodel.ChargeSource = chargeSource; //0：普通车  1：中央收费系统   2：车牌付PAD pms like ; 如： 100,10,5
            recordinfomodel.CarType = 1;//0：临时车 1：储值车

            // A positive amount marks a normal payment; zero or a negative amount, for example 0
            // or -5, sets IsReFund to true.
            if (recordinfomodel.RealChargeAmount > 0)
            {
                recordinfomodel.IsReFund = false;
            }
            else
            {
                recordinfomodel.IsReFund = true;
            }
            // Serial is copied from the user, so a later lookup by card serial can find this
            // record.
            recordinfomodel.Serial = model_userinfo.Serial;// 释放时的Serial
            recordinfomodel.DeviceId = deviceId;
            return  recordinfomodel;
        }

        /// <summary>
        /// 添加一条收费记录
        /// </summary>
        /// <param name="model_deptuserinfo"></param>
        /// <param name="OperatorID"></param>
        /// <param name="Amount"></param>
        /// <param name="AmountType">0:现金；1银行卡；2移动支付</param>
        public bool Add_ChargeInfo(DormeVo.Model.tc_deptuserinfo model_deptuserinfo, int OperatorID, int AmountType, string Amount, string chargeSource = "0")
        {
            // Unlike the user overload, this one sets no plate, serial, car style or colour, and
            // it builds the record itself instead of calling Build_ChargeInfo.
            bool result = false;

            DormeVo.Model.tc_chargerecordinfo recordinfomodel = new DormeVo.Model.tc_chargerecordinfo();
            recordinfomodel.ChargeUserID = OperatorID;
            recordinfomodel.AmountType = AmountType; //0:现金；1银行卡；2移动支付
            // The name shown on the record is the department's name; when the department lookup
            // returns null, EmplyName stays unset.
            DormeVo.Model.pb_department deptModel = new pb_department().GetModel(model_deptuserinfo.DeptId);
            if (deptModel !=null)
                recordinfomodel.EmplyName = deptModel.name;
            recordinfomodel.ChargeRuleID = model_deptuserinfo.ChargeRuleId;
            // As in the user overload, ChargeMoney and RealChargeAmount both get the parsed amount.
            // The same refund rule applies: anything zero or below counts as a refund.
            recordinfomodel.RealChargeAmount = decimal.Parse(Amount);
            recordinfomodel.ChargeMoney = recordinfomodel.RealChargeAmount;
            recordinfomodel.ReductionType = 0; //0   优惠减免  1   人工减免   
            recordinfomodel.InTime = model_deptuserinfo.BeginDate;
            recordinfomodel.OutTime = model_deptuserinfo.EndDate;
            // Both ChargeDate and ChargeType are fixed here: the payment time is now and the type
            // is 0.
            recordinfomodel.ChargeDate = DateTime.Now;
            recordinfomodel.ChargeType = 0; //0   正常收费2  补费   5   超时 10按时间段收费   20   按时间次数段收费  15   按日累计收费100临停104 补费查询107      
            recordinfomodel.ChargeSource = chargeSource; //0：普通车  1：中央收费系统  22： 流水号车由 中央收费系统计费  2：车牌付PAD pms like ; 如： 100,10,5
            recordinfomodel.CarType = 1;//0：临时车 1：储值车

            if (recordinfomodel.RealChargeAmount > 0)
            {
                recordinfomodel.IsReFund = false;
            }
            else
            {
                recordinfomodel.IsReFund = true;
            }

            //添加消费记录
            if (this.Add(recordinfomodel) > 0)
            {
                // True only when Add reports a value above zero.
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 是否有该车牌车场的记录
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="parkingLotID"></param>
        /// <param name="ChargeDate"></param>
        /// <returns></returns>
        public bool IsExistByCarCode(string CarCode, int parkingLotID, DateTime ChargeDate)
        {
            bool result = false;
            // ChargeDate must match to the second, because the time is written with the yyyy-MM-dd
            // HH:mm:ss pattern and compared for equality.
            DataSet ds =GetList("CarCode='" + EscapeSql(CarCode) + "' and ParkingLotID=" + parkingLotID + " and ChargeDate='" + ChargeDate.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 根据车牌、车场ID、支付时间获取
        /// </summary>
        /// <returns></returns>
        public DormeVo.Model.tc_chargerecordinfo GetModelByCarCode(string CarCode, int parkingLotID, DateTime ChargeDate, int ChargeType, string ChargeSource)
        {
            DormeVo.Model.tc_chargerecordinfo model = null;
            try
            {
                // ChargeType and ChargeSource are compared as quoted text, and the order by clause
                // is carried inside the filter text, so it has to stay at its very end.
                DataSet ds = GetList("CarCode='" + EscapeSql(CarCode) + "' and ParkingLotID=" + parkingLotID + " and ChargeDate='" + ChargeDate.ToString("yyyy-MM-dd HH:mm:ss") + "' and ChargeType='" + ChargeType + "' and ChargeSource='" + EscapeSql(ChargeSource) + "' order by ChargeDate desc");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // Takes the newest match; when the data layer maps every row to null the list
                    // is empty, the index throws, and the catch below turns that into null.
                    model = DataTableToList(ds.Tables[0])[0];
                }
            }
            catch
            {
                // Any failure, in the query or in the conversion, ends as null, just as when no
                // record matches.
                model = null;
            }
            return model;
        }

        /// <summary>
        /// 根据卡编号、车场ID、支付时间获取
        /// </summary>
        /// <returns></returns>
        public DormeVo.Model.tc_chargerecordinfo GetModelBySerial(string Serial, int parkingLotID, DateTime ChargeDate, int ChargeType, string ChargeSource)
        {
            DormeVo.Model.tc_chargerecordinfo model = null;
            try
            {
                // Same lookup as GetModelByCarCode above, with the card serial in place of the
                // plate.
                DataSet ds = GetList("Serial='" + EscapeSql(Serial) + "' and ParkingLotID=" + parkingLotID + " and ChargeDate='" + ChargeDate.ToString("yyyy-MM-dd HH:mm:ss") + "' and ChargeType='" + ChargeType + "' and ChargeSource='" + EscapeSql(ChargeSource) + "' order by ChargeDate desc");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    model = DataTableToList(ds.Tables[0])[0];
                }
            }
            catch
            {
                model = null;
            }
            return model;
        }

        /// <summary>
        /// 根据车牌号+进场时间+最后离场时间查询记录
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="LastOutTime"></param>
        /// <returns></returns>
        public DormeVo.Model.tc_chargerecordinfo GetModelByCarCodeAndLastOutTime(string CarCode, DateTime inTime, DateTime LastOutTime)
        {
            DormeVo.Model.tc_chargerecordinfo model = null;
            try
            {
                // Entry time and last exit time must both match to the second; when several
                // records match, the one with the latest LastOutTime comes first.
                DataSet ds = GetList("CarCode='" + EscapeSql(CarCode) + "' and InTime='" + inTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and LastOutTime='" + LastOutTime.ToString("yyyy-MM-dd HH:mm:ss") + "' order by LastOutTime desc");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    model = DataTableToList(ds.Tables[0])[0];
                }
            }
            catch
            {
                model = null;
            }
            return model;
        }


        /// <summary>
        /// 根据卡编号+最后离场时间查询记录
        /// </summary>
        /// <param name="Serial"></param>
        /// <param name="LastOutTime"></param>
        /// <returns></returns>
        public DormeVo.Model.tc_chargerecordinfo GetModelBySerialAndLastOutTime(string Serial, DateTime LastOutTime)
        {
            DormeVo.Model.tc_chargerecordinfo model = null;
            try
            {
                // LastOutTime goes into the filter through its default string form, not through
                // the yyyy-MM-dd HH:mm:ss pattern used by the other lookups.
                DataSet ds = GetList("Serial='" + EscapeSql(Serial) + "' and LastOutTime='" + LastOutTime + "' order by LastOutTime desc");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    model = DataTableToList(ds.Tables[0])[0];
                }
            }
            catch
            {
                model = null;
            }
            return model;
        }

        /// <summary>
        /// 根据车牌号和进场时间查询收费记录
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="InTime"></param>
        /// <returns></returns>
        public List<DormeVo.Model.tc_chargerecordinfo> GetModelListByCarCodeAndInTime(string CarCode, DateTime InTime)
        {
            List<DormeVo.Model.tc_chargerecordinfo> models = null;
            try
            {
                // Every charge for the plate and entry time, newest payment first; when nothing
                // matches the result is null, not an empty list.
                DataSet ds = GetList("CarCode='" + EscapeSql(CarCode) + "' and InTime='" + InTime.ToString("yyyy-MM-dd HH:mm:ss") + "' order by ChargeDate desc");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    models = DataTableToList(ds.Tables[0]);
                }
            }
            catch
            {
                models = null;
            }
            return models;
        }

        /// <summary>
        /// 根据卡编号或车牌号和收费时间查询收费记录
        /// </summary>
        /// <param name="Serial"></param>
        /// <param name="CarCode"></param>
        /// <param name="ChargeDate"></param>
        /// <returns></returns>
        public List<DormeVo.Model.tc_chargerecordinfo> GetModelListByChargeDate(string Serial, string CarCode, DateTime ChargeDate)
        {
            List<DormeVo.Model.tc_chargerecordinfo> models = null;
            try
            {
                // A non-empty serial wins and the plate is then ignored; the plate is used only
                // when the serial is null or empty.
                string strWhere = (!string.IsNullOrEmpty(Serial) ? "Serial='" + EscapeSql(Serial) + "'" : "CarCode='" + EscapeSql(CarCode) + "'") + " and ChargeDate='" + ChargeDate.ToString("yyyy-MM-dd HH:mm:ss") + "' order by ChargeDate desc";
                DataSet ds = GetList(strWhere);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    models = DataTableToList(ds.Tables[0]);
                }
            }
            catch
            {
                models = null;
            }
            return models;
        }

        /// <summary>
        /// 根据车牌号、进场时间、收费类型和收费来源查询收费记录
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="InTime"></param>
        /// <returns></returns>
        public List<DormeVo.Model.tc_chargerecordinfo> GetModelListByCarCodeAndInTime(string CarCode, DateTime InTime, int chargeType, string chargeSourse)
        {
            List<DormeVo.Model.tc_chargerecordinfo> models = null;
            try
            {
                // This overload narrows the search above by charge type and charge source, both
                // compared as quoted text.
                DataSet ds = GetList("CarCode='" + EscapeSql(CarCode) + "' and InTime='" + InTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and ChargeType='" + chargeType + "' and ChargeSource='"+ EscapeSql(chargeSourse) + "' order by ChargeDate desc");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    models = DataTableToList(ds.Tables[0]);
                }
            }
            catch
            {
                models = null;
            }
            return models;
        }


        /// <summary>
        /// 根据车牌号和进场时间查询储值续费记录
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="InTime"></param>
        /// <returns></returns>
        public DormeVo.Model.tc_chargerecordinfo GetWithHoldModel(string CarCode, DateTime InTime ,int WithHoldRuleId)
        {
            DormeVo.Model.tc_chargerecordinfo model = null;
            try
            {
                // A record counts when it has the given rule id or type 105, whichever it is; the
                // newest by ChargeDate is returned.
                DataSet ds = GetList("CarCode='" + EscapeSql(CarCode) + "' and InTime='" + InTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and (ChargeRuleID='" + WithHoldRuleId  + "' or ChargeType='105') order by ChargeDate desc");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    model = DataTableToList(ds.Tables[0])[0];
                }
            }
            catch
            {
                model = null;
            }
            return model;
        }

        /// <summary>
        /// 根据条码编号查询条码扫描费用
        /// </summary>
        /// <returns></returns>
        public DormeVo.Model.tc_chargerecordinfo GetChargeRecordInfoByBarcode(string barcode)
        {
            DormeVo.Model.tc_chargerecordinfo model = null;
            // GetModelList can return null or an empty list, and both lead to a null result.
            List<DormeVo.Model.tc_chargerecordinfo> modelList = GetModelList("BarCodeNo='" + EscapeSql(barcode) + "'");
            if (modelList != null && modelList.Count > 0)
            {
                model = modelList[0];
            }
            return model;
        }

        /// <summary>
        /// 获取最后离场记录对应的续费金额，收费类型105
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="OutTime"></param>
        /// <returns></returns>
        public decimal GetWithholdAmount(string CarCode, string OutTime)
        {
            decimal ChargeMoney = 0;
            // OutTime is a caller supplied string and goes into the filter as given, only escaped,
            // so its format has to match the stored text.
            string strWhere = "CarCode='" + EscapeSql(CarCode) + "' and OutTime='" + EscapeSql(OutTime) + "' and ChargeType='105'";
            DataSet ds = GetList(strWhere);
            if (ds != null && ds.Tables.Count > 0  && ds.Tables[0].Rows.Count > 0)
            {
                // The first returned row is used; no order is requested, and text in ChargeMoney
                // that is not a number makes decimal.Parse throw to the caller.
                ChargeMoney = decimal.Parse(ds.Tables[0].Rows[0]["ChargeMoney"].ToString());
            }
            return ChargeMoney;

        }
        /// <summary>
        /// 上一条记录是否是续费
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="OutTime"></param>
        /// <returns></returns>
        public bool IsWithhold(string CarCode, string OutTime)
        {
            bool result = false;
            try
            {
                // Same filter as GetWithholdAmount, but only asks whether a row exists, and a
                // failure of any kind answers false.
                string strWhere = "CarCode='" + EscapeSql(CarCode) + "' and OutTime='" + EscapeSql(OutTime) + "' and ChargeType='105'";
                DataSet ds = GetList(strWhere);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    result = true;
                }
            }
            catch
            {
                result = false;
            }
            return result;

        }

        /// <summary>
        /// 更新上传状态
        /// </summary>
        /// <param name="recordID"></param>
        /// <param name="IsUpload"></param>
        /// <returns></returns>
        public bool UpdateUploadState(int recordID, bool IsUpload)
        {
             return dal.UpdateUploadState(recordID, IsUpload);
        }
        
        /// <summary>
        /// 更新上传状态
        /// </summary>
        /// <param name="recordID"></param>
        /// <param name="IsUpload"></param>
        /// <returns></returns>
        public bool UpdateUploadDefState(int recordID, bool IsUpload)
        {

             return dal.UpdateUploadDefState(recordID, IsUpload);
        }


        /// <summary>
        /// 修改退款标志
        /// </summary>
        /// <returns></returns>
        public bool UpdateReFund(int recordID, bool IsReFund)
        {
             return dal.UpdateReFund(recordID, IsReFund);
        }


        /// <summary>
        /// 根据车牌号获取最新一条收费记录
        /// </summary>
        /// <param name="CarCode">普通车查询。创外停车（进场 出场 收费）时，默认查询最新一笔（表：tc_chargerecordinfo）</param>
        /// <returns></returns>
        public DormeVo.Model.tc_chargerecordinfo GetModelByCarCode(string CarCode)
        {
            // The newest charge for the plate, by ChargeDate; there is no try block here, so a
            // database error reaches the caller.
            DataSet ds = GetList(" CarCode='" + EscapeSql(CarCode) + "' order by ChargeDate desc");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return DataTableToList(ds.Tables[0])[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 车牌号和条码编号是否存在
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="BarCode"></param>
        /// <returns></returns>
        public bool IsExistByCarCodeAndBarCode(string CarCode, string BarCode)
        {
            bool result = false;
            // Both the plate and the barcode number must match on the same record.
            DataSet ds = GetList("CarCode='" + EscapeSql(CarCode) + "' and BarCodeNo='" + EscapeSql(BarCode) + "'");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                result = true;
            }
            return result;
        }
        #endregion  BasicMethod

        /// <summary>
        /// 分页获取数据列表, 
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string orderby)
        {
            // Top limits the number of rows, and the sort order is passed separately from the
            // filter instead of being appended to it.
            return dal.GetList(Top, strWhere, orderby);
        }
        /// <summary>
        /// 根据卡编号或车牌号、车场、进场时间获取指定天数内的收费记录
        /// </summary>
        public List<DormeVo.Model.tc_chargerecordinfo> GetModelListByDays(string serial, string carCode, DateTime inTime, int parkinglotID, out string strWhere, int days = 90, string carCode2 = "")
        {
            // The out parameter is cleared first, so the caller gets an empty string whenever
            // neither identifier is given.
            strWhere = string.Empty;
            List<DormeVo.Model.tc_chargerecordinfo> Models = null;
            //先根据serial进行过滤
            if (!string.IsNullOrEmpty(serial))
            {
                // The window starts at now minus days, for example 90 days back with the default,
                // and is written as a text literal compared to ChargeDate. ParkingLotID is
                // compared as quoted text.
                strWhere = "Serial='" + EscapeSql(serial) + "' and ParkingLotID='" + parkinglotID + "' and InTime='" + inTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and  '" + DateTime.Now.AddDays(-days).ToString("yyyy-MM-dd HH:mm:ss") + "' <= ChargeDate";
            }
            else if (!string.IsNullOrEmpty(carCode))
            {
                // With carCode2 given, either plate may match; the lot, entry time and window
                // conditions still apply to both.
                if (string.IsNullOrEmpty(carCode2))
                    strWhere = "CarCode='" + EscapeSql(carCode) + "' and ParkingLotID='" + parkinglotID + "' and InTime='" + inTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and  '" + DateTime.Now.AddDays(-days).ToString("yyyy-MM-dd HH:mm:ss") + "' <= ChargeDate";
                else
                    strWhere = "(CarCode='" + EscapeSql(carCode) + "' or CarCode='" + EscapeSql(carCode2) + "') and ParkingLotID='" + parkinglotID + "' and InTime='" + inTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and  '" + DateTime.Now.AddDays(-days).ToString("yyyy-MM-dd HH:mm:ss") + "' <= ChargeDate";
            }
            
            // If both serial and carCode are empty, strWhere stays empty and no record matches.
            // strWhere is handed back so the caller can reuse the same filter.
            Models = strWhere == "" ? new List<DormeVo.Model.tc_chargerecordinfo>() : GetModelList(strWhere);
            
            return Models;
        }


        /// <summary>
        /// 分页获取收费记录
        /// </summary>
        /// <returns></returns>
        public List<DormeVo.Model.tc_chargerecordinfo> Get_RecordPage(int PageSize, int PageIndex, string strWhere, out int TotalCount, string TableName, string OrderWhere)
        {
            // TotalCount is filled by the data layer; the last argument, 1, is passed through
            // unchanged.
            DataSet ds = this.dalRecord.Get_RecordPage(PageSize, PageIndex, strWhere, out TotalCount, TableName, OrderWhere, 1);
            if (ds != null && ds.Tables.Count > 0)
            {
                // Adds an empty PrintCheck column of type bool before the table is converted to
                // models.
                ds.Tables[0].Columns.Add("PrintCheck", typeof(bool));
                return this.dal.DataViewToList(ds.Tables[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 计算折扣费用总和与实收总和
        /// </summary>
        /// <returns></returns>
        public bool GetSumOfReducAndRealCost(string strWhere, string tableName, out double redSum, out double realSum)
        {
            // Both sums come back through the out parameters, and the bool result is passed
            // through as the data layer returns it.
            return this.dalRecord.GetSumOfReducAndRealCost(strWhere, tableName, out redSum, out realSum);
        }


        /// <summary>
        /// 优惠内容
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<DormeVo.Model.PreferentialContent> GetPreferentialContent(string strWhere)
        {
            return this.dal.GetPreferentialContent(strWhere);
        }

        /// <summary>
        /// 优惠内容
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<DormeVo.Model.PreferentialContent> GetPreferentialContent4(string strWhere)
        {
            return this.dal.GetPreferentialContent4(strWhere);
        }

        /// <summary>
        /// 获得未上传的收费记录
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetView_UploadChargeRecordsList(string strWhere)
        {
            return dal.GetView_UploadChargeRecordsList(strWhere);
        }

        /// <summary>
        /// 获取数据总数
        /// </summary>
        public int GetTotalCount(string strWhere)
        {

            int count = 0;
            // strWhere must not be empty, or the SQL ends in a bare "where". This counts the
            // table of dal, so the history subclass counts the history table.
            DataSet dsCount = dal.GetDataSet("select count(1) from " + dal.TableName + " where " + strWhere);
            if (dsCount != null && dsCount.Tables.Count != 0)
            {
                // Reads the first cell of the first row of the count query's result.
                count = int.Parse(dsCount.Tables[0].Rows[0][0].ToString());
            }
            return count;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DormeVo.Model.tc_chargerecordinfo> GetModelList(int Top, string strWhere,string orderby)
        {
            // Unlike GetModelList(strWhere), this overload returns an empty list, not null, when
            // no rows come back.
            List<DormeVo.Model.tc_chargerecordinfo> modelList = new List<DormeVo.Model.tc_chargerecordinfo>();
            DataSet ds = dal.GetList(Top, strWhere, orderby);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                modelList = DataTableToList(ds.Tables[0]);
            }
            return modelList;
        }

        /// <summary>
        /// 判断历史库是否已经存在数据
        /// </summary>
        /// <returns></returns>
        public bool IsExistHistory()
        {
            int count = 0;
            try
            {
                // The history table is named directly in the SQL, and any failure, including a
                // missing table, is swallowed, so the answer is then false.
                DataSet dsCount = dal.GetDataSet("select count(1) from tc_chargerecordinfohistory");
                if (dsCount != null && dsCount.Tables.Count != 0)
                {
                    count = int.Parse(dsCount.Tables[0].Rows[0][0].ToString());
                }
            }
            catch (Exception)
            {
            }
            return count > 0;
        }

        /// <summary>
        /// 按照流水号+进场时间检查是否重复
        /// </summary>
        /// <returns></returns>
        public bool IsExistsByCSAndInTime(string serial, string CarCode, DateTime InTime)
        {
            bool result = false;
            try
            {
                string where = "";
                // With both identifiers given, a record matches on either the serial or the plate;
                // with only a serial, the serial alone is used.
                if (!string.IsNullOrEmpty(serial) && !string.IsNullOrEmpty(CarCode))
                {
                    where = "(Serial='" + EscapeSql(serial) + "' or CarCode='" + EscapeSql(CarCode) + "') and InTime='" + InTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
                else if (!string.IsNullOrEmpty(serial))
                {
                    where = "(Serial='" + EscapeSql(serial) + "') and InTime='" + InTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
                else
                {
                    where = "CarCode='" + EscapeSql(CarCode) + "' and InTime='" + InTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
                DataSet ds = GetList(where);
                // True when at least one row matches; any exception during the query gives false
                // instead.
                result = (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal, for
            // example AB'C becomes AB''C. A null value gives back null, which string concatenation
            // then writes as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

    }

    /// <summary>
    /// 缴费记录历史表
    /// </summary>
    public class tc_chargerecordinfohistory : tc_chargerecordinfo
    {
        public tc_chargerecordinfohistory()
        {
            // Replaces the data access object set by the field initialiser, so every inherited
            // method runs against the history table. It does not replace dalRecord, and
            // IsExistHistory names its table in its own SQL text, so it still reads the same
            // table as the base class.
            dal = DataAccess.Createtc_chargerecordinfohistory();
        }
    }
}
