/*
 * Business logic for vehicle user records (long-term rental cars and stored-value cards). Most
 * methods forward to a factory-made data-access object. Lookups by plate or card serial build
 * WHERE conditions in place, quoting text through SqlSafe, and a plate is matched against all five
 * plate columns. A second data-access object serves paged queries. RenewalLongUser ties these
 * together: it loads the user by plate and checks tc_chargerecordinfo for a duplicate charge. It
 * then updates balance, dates and upload state, builds the charge record and optional extension
 * record, and hands all three to Renewal to write.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.Model;
namespace DormeVo.BLL
{
    /// <summary>
    /// tc_userinfo
    /// </summary>
    public class tc_userinfo
    {
        /// <summary>
        /// Used for the user table's own queries and writes.
        /// </summary>
        private readonly DormeVo.IDAL.Itc_userinfo dal = DALFactory.DataAccess.Createtc_userinfo();
        /// <summary>
        /// Used only by Get_RecordPage, which needs the stored-procedure paging that the table
        /// object does not offer.
        /// </summary>
        private readonly DormeVo.IDAL.Ipb_GetDataByStoredProcedure dalRecord = DALFactory.DataAccess.Createtc_GetDataByStoredProcedure();
        public tc_userinfo()
        { }

        /// <summary>
        /// 根据数据来源和来源编号获取车辆用户信息
        /// </summary>
        /// <param name="datasource">数据来源</param>
        /// <param name="sourceid">来源编号</param>
        /// <returns>车辆用户信息</returns>
        public DormeVo.Model.tc_userinfo GetModelByDataSouce(int datasource, string sourceid)
        {
            return dal.GetModelByDataSouce(datasource, sourceid);
        }

        /// <summary>
        /// 判断收费规则是否被使用
        /// </summary>
        /// <param name="id">收费规则编号(ChargeRuleID)</param>
        /// <returns>是否被使用（true 使用  fasle 不使用）</returns>
        public bool IsUsingChargeRule(int id)
        {
            // A rule counts as in use as soon as one user row references it; the id is an int, so
            // it is concatenated without quoting.
            List<DormeVo.Model.tc_userinfo> lstGroup = GetModelList(" ChargeRuleID = " + id + " ");
            if (lstGroup != null && lstGroup.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        //根据车牌查找长租车辆信息
        public DormeVo.Model.tc_userinfo GetModelByCarCode(string CarCode)
        {
            // An empty plate returns null at once, without a query.
            if (string.IsNullOrEmpty(CarCode)) return null;
            // The same plate is tested against CarCode and CarCode1 to CarCode4, so a user is
            // found by any of the plates registered on it.
            string strwhere = "CarCode='" + SqlSafe(CarCode) + "' or CarCode1='" + SqlSafe(CarCode) + "' or CarCode2='" + SqlSafe(CarCode) + "' or CarCode3='" + SqlSafe(CarCode) + "' or CarCode4='" + SqlSafe(CarCode) + "'";
            DataSet ds = dal.GetList(strwhere);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                List<DormeVo.Model.tc_userinfo> modellist = DataTableToList(ds.Tables[0]);
                if (modellist.Count > 0)
                {
                     
                    // Several users can share a plate; only the first returned row is used.
                    return modellist[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 判断车辆编号是否存在
        /// </summary>
        /// <param name="userno">车辆编号(UserNo)</param>
        /// <returns>是否存在（true 存在  fasle 不存在）</returns>
        public bool IsExistByUserNo(string UserNo)
        {
            // An empty UserNo is reported as not existing without calling the data layer.
            if (string.IsNullOrEmpty(UserNo)) return false;
            else return dal.IsExist_UserNo(UserNo);
        }

        /// <summary>
        /// 判断车牌号是否存在
        /// </summary>
        /// <param name="CarCode">车牌号(CarCode)</param>
        /// <returns>是否存在（true 存在  fasle 不存在）</returns>
        public bool IsExistByCarCode(string CarCode)
        {
            if (string.IsNullOrEmpty(CarCode)) return false;
            else
                return dal.IsExist_CarCode(CarCode);
        }
        /// <summary>
        /// 判断车牌号是否存在（排除自己的信息）
        /// </summary>
        /// <param name="UserNo">编号</param>
        /// <param name="CarCode">车牌号</param>
        /// <returns>true存在 false不存在</returns>
        public bool IsExistByCarCodeNoOwn(string UserNo, string CarCode)
        {
            // Unlike the other existence checks, empty inputs are not filtered here and go
            // straight to the data layer.
            return dal.IsExist_CarCodeNoOwn(UserNo, CarCode);
        }

        /// <summary>
        /// 根据查询条件获取符合的车牌号
        /// </summary>
        /// <param name="Sqlwhere"></param>
        /// <returns></returns>
        public string Get_CarCodeBySqlwhere(string Sqlwhere)
        {
            string carcode = string.Empty;
            // Sqlwhere is passed on unchanged as the full condition; GetModelList can return null,
            // which the check below handles.
            List<DormeVo.Model.tc_userinfo> modellist = GetModelList(Sqlwhere);
            if (modellist != null && modellist.Count > 0)
            {
                // Returns the first match's primary plate, or an empty string when nothing
                // matches.
                carcode = modellist[0].CarCode;
            }
            return carcode;
        }

        /// <summary>
        /// Same as Get_CarCodeBySqlwhere but reads CarCode1; the four variants differ only in which
        /// plate column they return.
        /// </summary>
        public string Get_CarCode1BySqlwhere(string Sqlwhere)
        {
            string carcode = string.Empty;
            List<DormeVo.Model.tc_userinfo> modellist = GetModelList(Sqlwhere);
            if (modellist != null && modellist.Count > 0)
            {
                carcode = modellist[0].CarCode1;
            }
            return carcode;
        }

        public string Get_CarCode2BySqlwhere(string Sqlwhere)
        {
            string carcode = string.Empty;
            List<DormeVo.Model.tc_userinfo> modellist = GetModelList(Sqlwhere);
            if (modellist != null && modellist.Count > 0)
            {
                carcode = modellist[0].CarCode2;
            }
            return carcode;
        }

        public string Get_CarCode3BySqlwhere(string Sqlwhere)
        {
            string carcode = string.Empty;
            List<DormeVo.Model.tc_userinfo> modellist = GetModelList(Sqlwhere);
            if (modellist != null && modellist.Count > 0)
            {
                carcode = modellist[0].CarCode3;
            }
            return carcode;
        }

        public string Get_CarCode4BySqlwhere(string Sqlwhere)
        {
            string carcode = string.Empty;
            List<DormeVo.Model.tc_userinfo> modellist = GetModelList(Sqlwhere);
            if (modellist != null && modellist.Count > 0)
            {
                carcode = modellist[0].CarCode4;
            }
            return carcode;
        }
        /// <summary>
        /// 判断长租车辆是否存在
        /// </summary>
        /// <param name="CarCode">车牌号(CarCode)</param>
        /// <returns>是否存在（true 存在  fasle 不存在）</returns>
        public bool IsLongUserByCarCode(string CarCode)
        {
            return dal.IsLongUserByCarCode(CarCode);
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="recordID">记录编号(RecordID)</param>
        /// <param name="IsUpload">是否上传(IsUpload)</param>
        public bool UpdateUploadState(int recordID, bool IsUpload)
        {
            return dal.UpdateUploadState(recordID, IsUpload);
        }
        public bool UpdateAllUploadState(bool IsUpload)
        {
            return dal.UpdateAllUploadState(IsUpload);
        }
        public bool IsExistsNotUpLoadLongUser()
        {
            return dal.IsExistsNotUpLoadLongUser();
        }
        public bool UpdateAllGrupType( int groupid)
        {
            return dal.UpdateAllGrupType(groupid);
        }
        /// <summary>
        /// 根据车牌号登出,并删除收费规则对应的未过期的长租车信息
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="dt"></param>
        public void DeleteByCarCodeAndBeforeNow(string carCode, int ruleId, DateTime dt)
        {
            dal.DeleteByCarCodeAndBeforeNow(carCode, ruleId, dt);
        }

        /// <summary>
        /// 得到数据库中最大的ID编号
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int RecordID)
        {
            return dal.Exists(RecordID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int AddRollBack(DormeVo.Model.tc_userinfo model)
        {
            return dal.AddRollBack(model);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_userinfo model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int AddEx(DormeVo.Model.tc_userinfo model)
        {
            return dal.AddEx(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.tc_userinfo model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int RecordID)
        {
            return dal.Delete(RecordID);
        }
        public bool DeleteByCarCode(string carCode, int ChargeRuleID)
        {
            return dal.DeleteByCarCode(carCode, ChargeRuleID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string RecordIDlist)
        {
            return dal.DeleteList(RecordIDlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.tc_userinfo GetModel(int RecordID)
        {
            return dal.GetModel(RecordID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存
        /// </summary>
        public DormeVo.Model.tc_userinfo GetModelByCache(int RecordID)
        {
            // Read-through cache keyed by RecordID; a hit skips the database, and a null model is
            // never stored.
            string CacheKey = "tc_userinfoModel-" + RecordID;
            object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(RecordID);
                try
                {
                    if (objModel != null)
                    {
                        int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
                        // Lifetime is the ModelCache config value in minutes, with a zero sliding
                        // span; any failure here is swallowed and the fresh model is still
                        // returned.
                        Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (DormeVo.Model.tc_userinfo)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DormeVo.Model.tc_userinfo> GetModelList(string strWhere)
        {
            // Null DataSet or no tables gives null, while an empty first table gives an empty
            // list, so callers such as IsUsingChargeRule check both.
            DataSet ds = dal.GetList(strWhere);
            if (ds != null && ds.Tables.Count > 0)
            {
                return DataTableToList(ds.Tables[0]);
            }
            else
            {
                return null;
            }
        }
        public List<DormeVo.Model.tc_userinfo> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.tc_userinfo> modelList = new List<DormeVo.Model.tc_userinfo>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.tc_userinfo model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows that map to null are skipped, so the list can be shorter than the
                    // table.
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
        /// Exposed so callers with a DataRow from another query can map it the same way as
        /// DataTableToList does.
        /// </summary>
        public DormeVo.Model.tc_userinfo DataRowToModel(DataRow dr)
        {
            return dal.DataRowToModel(dr);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<DormeVo.Model.tc_userinfo> Get_RecordPage(int PageSize, int PageIndex, string strWhere,
                                                                  out int TotalCount, string TableName, string OrderWhere)
        {
            // TotalCount is filled by the paged query; the result table is mapped with this
            // class's own row mapper, so TableName must yield user rows.
            DataSet ds = dalRecord.Get_RecordPage(PageSize, PageIndex, strWhere, out TotalCount, TableName, OrderWhere, 1);
            if (ds != null && ds.Tables.Count > 0)
            {
                return DataTableToList(ds.Tables[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据储值卡的序列号获取信息
        /// </summary>
        /// <param name="Serial">序列号（Serial）</param>
        /// <returns>储值卡信息</returns>
        public DormeVo.Model.tc_userinfo GetModelBySerial(string Serial)
        {
            // An empty serial gives null without a query; otherwise the first user whose Serial
            // matches is returned.
            if (string.IsNullOrEmpty(Serial)) return null;
            string strwhere = "Serial='" + SqlSafe(Serial) + "'";
            DataSet ds = dal.GetList(strwhere);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                List<DormeVo.Model.tc_userinfo> modellist = DataTableToList(ds.Tables[0]);
                if (modellist.Count > 0)
                {
                    return modellist[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据储值卡的序列号判断信息是否存在
        /// </summary>
        /// <param name="Serial">序列号(Serial)</param>
        /// <returns>是否存在（true 存在  fasle 不存在）</returns>
        public bool IsExistBySerial(string Serial)
        {
            bool isExist = false;
            if (string.IsNullOrEmpty(Serial)) return isExist;
            string strwhere = "Serial='" + SqlSafe(Serial) + "'";
            // Existence only needs at least one row, so no models are built here.
            DataSet ds = GetList(strwhere);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                isExist = true;
            }
            return isExist;
        }
        /// <summary>
        /// 根据储值卡的序列号获取信息
        /// </summary>
        /// <param name="Serial">序列号（Serial）</param>
        /// <returns>储值卡信息</returns>
        public int Get_CardType(string Serial)
        {
            // Returns -1 when the serial is empty, no row matches, or the CardType column is
            // blank.
            int cardtype = -1;
            if (string.IsNullOrEmpty(Serial)) return cardtype;
            string strwhere = "Serial='" + SqlSafe(Serial) + "'";
            DataSet ds = GetList(strwhere);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["CardType"].ToString() != "")
                {
                    // A non-numeric CardType makes int.Parse throw, and that exception reaches the
                    // caller.
                    cardtype = int.Parse(ds.Tables[0].Rows[0]["CardType"].ToString());
                }
            }
            return cardtype;
        }

        /// <summary>
        /// 根据车牌获取用户信息
        /// </summary>
        /// <param name="carCode"></param>
        /// <param name="model_UserCrdtm_In"></param>
        /// <returns></returns>
        public bool Get_UserInfo(string carCode, ref DormeVo.Model.tc_usercrdtm_in model_UserCrdtm_In)
        {
            if (string.IsNullOrEmpty(carCode)) return false;
            // UserPropertiy=0 narrows the match to one class of users, and the plate is tried
            // against all five plate columns.
            string whereStr = string.Format(" UserPropertiy=0 and (CarCode='{0}' or CarCode1='{0}' or CarCode2='{0}' or CarCode3='{0}' or CarCode4='{0}' ) ", SqlSafe(carCode));
            DataSet ds = GetList(whereStr);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // Only UserName is copied into the ref model, and only on a match; on false the
                // model is left untouched.
                model_UserCrdtm_In.UserName = ds.Tables[0].Rows[0]["UserName"].ToString();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 根据车牌获取用户信息(简单查询车牌是否存在)
        /// </summary>
        /// <param name="carCode"></param>
        /// <returns></returns>
        public bool Get_UserInfo(string carCode)
        {
            if (string.IsNullOrEmpty(carCode)) return false;
            // Same condition as the overload above, but it only reports whether a row matched.
            string whereStr = string.Format(" UserPropertiy=0 and (CarCode='{0}' or CarCode1='{0}' or CarCode2='{0}' or CarCode3='{0}' or CarCode4='{0}' ) ", SqlSafe(carCode));
            DataSet ds = GetList(whereStr);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 根据储值卡的序列号判断信息是否存在
        /// </summary>
        /// <param name="Serial">序列号(Serial)</param>
        /// <returns>是否存在（true 存在  fasle 不存在）</returns>
        public bool IsExist_WhiteList(string Serial)
        {
            bool isExist = false;
            if (string.IsNullOrEmpty(Serial)) return isExist;
            // A serial that exists but has IsWhiteList other than 1 reports false here while
            // IsExistBySerial reports true.
            string strwhere = "Serial='" + SqlSafe(Serial) + "' and IsWhiteList='1'";
            DataSet ds = GetList(strwhere);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                isExist = true;
            }
            return isExist;
        }

        /// <summary>
        /// 根据储值卡的序列号将白名单删除
        /// </summary>
        /// <param name="Serial">序列号(Serial)</param>
        /// <returns>是否成功</returns>
        public bool Delete_WhiteBySerial(string Serial)
        {
            bool result = false;
            if (string.IsNullOrEmpty(Serial)) return result;
            // Despite the name, the row is kept: only its whitelist flag is cleared.
            List<DormeVo.Model.tc_userinfo> user_list = GetModelList("Serial='" + SqlSafe(Serial) + "'");
            if (user_list != null && user_list.Count > 0)
            {
                user_list[0].IsWhiteList = 0;
                // Only the first user with this serial is updated; false when the serial is empty,
                // unmatched, or Update fails.
                result = Update(user_list[0]);
            }
            return result;

        }
        //根据储值卡的序列号判断信息是否存在,排除自己的信息
        public bool IsExistBySerialNoOwn(string Serial, int UserID = 0)
        {
            // With UserID 0 this is a plain existence check; with a UserID it ignores the caller's
            // own record.
            if (string.IsNullOrEmpty(Serial)) return false;
            else if (UserID != 0)
            {
                DormeVo.Model.tc_userinfo model_User = GetModelBySerial(Serial);
                // For example, serial owned by RecordID 5 returns false for UserID 5 and true for
                // UserID 6; only the first serial match is compared.
                if (model_User != null && model_User.RecordID != UserID)
                    return true;
                else
                    return false;
            }
            else
                return IsExistBySerial(Serial);
        }
        /// <summary>
        /// 续费 
        /// 修改长租车信息（完全交给续费做计算）
        /// 修改长租车缴费信息
        /// 保存长租车缴费明细(储值卡充值)
        /// 保存停车场车辆进出记录
        /// 同时生成缴费信息
        /// </summary>
        /// <param name="modeltc_userinfo"></param>
        /// <param name="modeltc_chargerecordinfo"></param>
        /// <param name="modeltc_chargerecordinfo_ex"></param>
        /// <returns></returns>
        public bool Renewal(DormeVo.Model.tc_userinfo modeltc_userinfo, DormeVo.Model.tc_chargerecordinfo modeltc_chargerecordinfo, DormeVo.Model.tc_chargerecordinfo_ex modeltc_chargerecordinfo_ex)
        {
            // The three models are written together by the data layer; the extension model may be
            // null.
            return dal.Renewal(modeltc_userinfo, modeltc_chargerecordinfo, modeltc_chargerecordinfo_ex);
        }

        /// <summary>
        /// 长租车续费
        /// </summary>
        public bool RenewalLongUser(
            string carCode,
            DateTime? beginTime, DateTime endTime, DateTime payTime, int operatorID, int amountType,
            decimal amount, int chargeType, string chargeSource, int deviceId, int chargeTypeNew = -1,
            string chargeSourceNew = "", string invoice_trade_no = "", string extend_info = "", string paytradeNo = "")
        {
            //                                       1 续费     续费
            //                                       4 充值     充值
            if (amountType != (int)LocalAmountType.Renewal && amountType != (int)LocalAmountType.Balance)
                return false;

            //操作车辆用户信息表
            DormeVo.Model.tc_userinfo model_User = GetModelByCarCode(carCode);
            // No user with this plate in any of the five plate columns means nothing is renewed
            // and false is returned.
            if (model_User == null)
                return false;

            tc_chargerecordinfo chargeRecordInfoBll = new tc_chargerecordinfo();
            // Looks for a charge already stored with the same plate, second-precision pay time,
            // charge type, source and amount type.
            DataSet ds = chargeRecordInfoBll.GetList("CarCode='" + SqlSafe(carCode) + "' and " +
                                                     "ChargeDate='" + payTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and " +
                                                     "ChargeType='" + chargeType + "' and " +
                                                     "ChargeSource='" + SqlSafe(chargeSource) + "' and " +
                                                     "AmountType='" + amountType + "'");
            // A matching charge means this payment was already applied, so true is returned
            // without changing anything; this makes repeated submissions of the same payment
            // harmless.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return true;
            //充值
            if (amountType == (int)LocalAmountType.Balance)
            {
                // Only top-ups change the balance; a plain renewal leaves it as it is.
                model_User.Balance += amount;
            }
            //如果续费的时候长租车处于未付款状态,则将其变成已付款状态
            model_User.IsWhiteList = 0;
            //更新车辆用户信息开始日期（如果没有设置续费开始日期,则保持原开始日期）
            model_User.Bgndt = beginTime ?? model_User.Bgndt;
            //操作长租车缴费明细表
            DateTime Bgndt = beginTime ?? model_User.Enddt.Date.AddDays(1);
            //更新车辆用户信息结束日期
            model_User.Enddt = endTime;
            // Clearing IsUpload marks the changed record as not yet uploaded, the state that
            // UpdateUploadState and IsExistsNotUpLoadLongUser work with.
            model_User.IsUpload = false;
            model_User.UpdateDate = DateTime.Now;
            model_User.UpdatePeople = operatorID;

            // Bgndt was taken before Enddt was overwritten, so without beginTime the charge starts
            // at midnight on the day after the old end date; an old Enddt at 15:00 on any day
            // gives 00:00 of the next day.
            DormeVo.Model.tc_chargerecordinfo modeltc_chargerecordinfo = chargeRecordInfoBll.Build_ChargeInfo(
                model_User, Bgndt, endTime, payTime, operatorID, amountType, amount, chargeType, chargeSource, deviceId);
            DormeVo.Model.tc_chargerecordinfo_ex modeltc_chargerecordinfo_ex = null;
            // The extension record is built only when at least one optional argument differs from
            // its default of -1 or empty; otherwise null is passed on.
            if (chargeTypeNew != -1 || !string.IsNullOrEmpty(chargeSourceNew) || !string.IsNullOrEmpty(invoice_trade_no)
                || !string.IsNullOrEmpty(extend_info) || !string.IsNullOrEmpty(paytradeNo))
            {
                modeltc_chargerecordinfo_ex = new DormeVo.Model.tc_chargerecordinfo_ex()
                {
                    ChargeSourceNew = chargeSourceNew,
                    ChargeTypeNew = chargeTypeNew,
                    invoice_trade_no = invoice_trade_no,
                    extend_info = extend_info,
                    paytradeNo = paytradeNo
                };
            }
            // The result of the combined write is the method's result; the models changed above
            // are not saved anywhere else.
            return Renewal(model_User, modeltc_chargerecordinfo, modeltc_chargerecordinfo_ex);
        }

        private static string SqlSafe(string value)
        {
            // Doubles single quotes so the value stays inside a quoted SQL literal; null passes
            // through as null.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
