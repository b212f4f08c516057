/*
 * Business layer for tc_usercrdtm records, each with plate fields CarCode and CarCode2, a Serial,
 * a Crdtm time, an InorOut flag and a GUID. Most helpers build a SQL condition string from their
 * arguments, escaping text with EscapeSql, and send it through the data access object's GetList.
 * They then read the first row or map rows to models with DataRowToModel. Lookups return 0, an
 * empty string or null when nothing matches, and several swallow exceptions the same way. The data
 * access object is protected and replaceable, which lets tc_usercrdtmhistory run all of this
 * against its own table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.Model;
using System.Linq;
namespace DormeVo.BLL
{
    /// <summary>
    /// tc_usercrdtm
    /// </summary>
    public class tc_usercrdtm
    {
        /// <summary>
        /// Protected and not readonly, so a subclass constructor can replace it after this
        /// initializer has run. Every method then uses the replacement, including DataTableToList
        /// and the table name in GetTotalCount.
        /// </summary>
        protected DormeVo.IDAL.Itc_usercrdtm dal = DormeVo.DALFactory.DataAccess.Createtc_usercrdtm();
        /// <summary>
        /// Used only by Get_RecordPage and never replaced by subclasses; the table it reads comes
        /// from the caller's TableName argument.
        /// </summary>
        readonly DormeVo.IDAL.Ipb_GetDataByStoredProcedure dalRecord = DormeVo.DALFactory.DataAccess.Createtc_GetDataByStoredProcedure();
        public tc_usercrdtm()
        { }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes, so O'Neil becomes O''Neil and stays inside the quoted
            // literal; null stays null and concatenates as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取刚刚添加的最大值
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }
        #region  BasicMethod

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
        public int Add(DormeVo.Model.tc_usercrdtm model)
        {
            // Unlike Update and Delete, this returns an int produced by the data layer rather than
            // a success flag.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.tc_usercrdtm model)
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
        public DormeVo.Model.tc_usercrdtm GetModel(int RecordID)
        {

            return dal.GetModel(RecordID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public DormeVo.Model.tc_usercrdtm GetModelByCache(int RecordID)
        {

            // RecordID 3 gives the key tc_usercrdtmModel-3. The history subclass inherits this
            // method and builds the same key for the same id.
            string CacheKey = "tc_usercrdtmModel-" + RecordID;
            object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(RecordID);
                try
                {
                    // Records that are not found are not cached. Any error in the config read or
                    // cache write is swallowed, and the loaded model is still returned.
                    if (objModel != null)
                    {
                        int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
                        // Expiry is absolute, ModelCache minutes after storing, and reads do not
                        // extend it.
                        Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (DormeVo.Model.tc_usercrdtm)objModel;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string orderby)
        {
            return dal.GetList(Top,strWhere,orderby);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DormeVo.Model.tc_usercrdtm> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Null for no DataSet or no table; an empty list for a table without rows.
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
        /// 将dt转成modelist
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<DormeVo.Model.tc_usercrdtm> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.tc_usercrdtm> modelList = new List<DormeVo.Model.tc_usercrdtm>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.tc_usercrdtm model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows the data layer maps to null are omitted.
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
        public List<DormeVo.Model.tc_usercrdtm> GetModelList(int Top,string strWhere,string orderby)
        {
            // Same mapping as GetModelList(strWhere), but limited to Top rows in the given order.
            DataSet ds = dal.GetList(Top, strWhere,orderby);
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 根据车牌和时间获取上一条入口记录id
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="inTime"></param>
        /// <returns></returns>
        public int Get_InIDByCarCodeAndTime(string CarCode, DateTime inTime)
        {
            int id = 0;

            // The time is written as yyyy-MM-dd HH:mm:ss, so it matches only to the second;
            // 08:05:07.900 is compared as 08:05:07. Neither InorOut nor an order is specified, so
            // any matching row can be the one returned.
            string strWhere = "CarCode='" + EscapeSql(CarCode) + "' and Crdtm='" + inTime.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
            DataSet ds = dal.GetList(strWhere);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Expects an integer RecordID in the first row; 0 is returned when no row matches.
                id = int.Parse(ds.Tables[0].Rows[0]["RecordID"].ToString());
            }

            return id;
        }

        /// <summary>
        /// 根据卡号和时间是否存在此记录
        /// </summary>
        /// <param name="Serial"></param>
        /// <param name="EventTime"></param>
        /// <returns></returns>
        public bool IsExist_UserCrdtm(string Serial,DateTime EventTime)
        {
            // Counts only rows that map to a model, since it goes through GetModelList rather than
            // the raw DataSet.
            List<DormeVo.Model.tc_usercrdtm> UserCrdtmlist = GetModelList("Serial='" + EscapeSql(Serial) + "' and Crdtm='" + EventTime.ToString("yyyy-MM-dd HH:mm:ss")+ "'");
            if (UserCrdtmlist != null && UserCrdtmlist.Count > 0)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 根据车牌和时间获取出入记录
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="EventTime"></param>
        /// <returns></returns>
        public DormeVo.Model.tc_usercrdtm GetModelByCarCodeAndTimeAndInOrOut(string CarCode, DateTime EventTime, int InOrOut)
        {
            DormeVo.Model.tc_usercrdtm model = null;
            // EventTime is concatenated without a format, so its text follows the current
            // culture's DateTime.ToString, unlike the fixed format in GetModelByCarCodeAndTime;
            // InOrOut is quoted as text.
            List<DormeVo.Model.tc_usercrdtm> Modellist = GetModelList("Carcode='" + EscapeSql(CarCode) + "' and Crdtm='" + EventTime + "' and InOrOut= '"+InOrOut+"' ");

            if (Modellist != null && Modellist.Count > 0)
            {
                // Only the first of several matches is returned.
                model = Modellist[0];
            }
            return model;
        }

        /// <summary>
        /// 根据车牌和时间获取出入记录
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="EventTime"></param>
        /// <returns></returns>
        public DormeVo.Model.tc_usercrdtm GetModelByCarCodeAndTime(string CarCode, DateTime EventTime)
        {
            DormeVo.Model.tc_usercrdtm model = null;
            // Matches the plate and the time to the second with no direction filter;
            // ChangeDoubleCarCodeByCarCode1 relies on this lookup.
            List<DormeVo.Model.tc_usercrdtm> Modellist = GetModelList("Carcode='" + EscapeSql(CarCode) + "' and Crdtm='" + EventTime.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            if (Modellist != null && Modellist.Count > 0)
            {
                model = Modellist[0];
            }
            return model;
        }

        /// <summary>
        /// 传入车牌获取未闭合的入口记录的ID
        /// </summary>
        /// <param name="CarCode"></param>
        /// <returns></returns>
        public int Get_InIDByCarCode(string CarCode)
        {
            int id = 0;
           
            // Takes the newest row with InorOut='0' for the plate; it does not check whether a
            // later row with another InorOut exists.
            string strWhere = "CarCode='"+EscapeSql(CarCode)+"' and InorOut='0' ";
            DataSet ds=dal.GetList(1,strWhere,"crdtm desc");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                 id = int.Parse(ds.Tables[0].Rows[0]["RecordID"].ToString());
            }
            
            // 0 when the plate has no such row.
            return   id;
        }
        /// <summary>
        /// 传入车牌和入场时间转换入场记录的ID
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="InTime"></param>
        /// <returns></returns>
        public int Get_InIDByCarCode(string CarCode, DateTime InTime)
        {
            // Passing an empty serial forces Get_InID to match on CarCode.
            return this.Get_InID("",CarCode,InTime); 
        }


        /// <summary>
        /// 获取对应进场记录的id
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="InTime"></param>
        /// <returns></returns>
        public int Get_InID(string serial,string CarCode, DateTime InTime)
        {
            int id = 0;

            string strWhere = "";
            // Serial wins when both are given; CarCode is used only if serial is null or empty. If
            // both are null or empty, strWhere stays empty and is still passed to the data layer.
            if (!string.IsNullOrEmpty(serial))
            {
                // InTime is concatenated unformatted, so its text follows the current culture,
                // unlike Get_InGUID, which formats it as yyyy-MM-dd HH:mm:ss.
                strWhere = "Serial='" + EscapeSql(serial) + "' and  Crdtm='" + InTime + "'  and InorOut='0' ";
            }
            else if (!string.IsNullOrEmpty(CarCode))
            {
                strWhere = "CarCode='" + EscapeSql(CarCode) + "' and  Crdtm='" + InTime + "'  and InorOut='0' ";
            }

            // Top 1 by crdtm descending picks the newest of any entries that match.
            DataSet ds = dal.GetList(1, strWhere, "crdtm desc");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                id = int.Parse(ds.Tables[0].Rows[0]["RecordID"].ToString());
            }
            return id;
        }


        /// <summary>
        /// 根据记录id查询对应进场记录的收费规则id
        /// </summary>
        /// <param name="RecordId"></param>
        /// <returns></returns>
        public int GetChargeRuleIDByRecordId(int RecordId)
        {
            int RuleId = 0;
            DormeVo.Model.tc_usercrdtm model = this.GetModel(RecordId);
            if (model != null)
            {
                // 0 is returned both for a missing record and for a record whose ChargeRuleID is
                // 0.
                RuleId = model.ChargeRuleID;
            }
            return RuleId;
        }


        /// <summary>
        /// 根据车牌和时间获取主入口记录Id
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="OutTime"></param>
        /// <returns></returns>
        public int GetMainChannelInRecordsId(string CarCode, string OutTime)
        {
            // OutTime is passed as text; the data layer decides how the main-channel entry is
            // chosen.
            return dal.GetMainChannelInRecordsId(CarCode, OutTime);
        }


        /// <summary>
        /// 更新上传标志
        /// </summary>
        /// <param name="recordID"></param>
        /// <param name="IsUpload"></param>
        /// <returns></returns>
        public bool UpdateUploadState(int recordID, bool IsUpload)
        {
            return dal.UpdateUploadState(recordID, IsUpload);
        }
        /// <summary>
        /// 更新上传标志
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="IsUpload"></param>
        /// <returns></returns>
        public bool UpdateUploadState(string Guid, bool IsUpload)
        {
            // Overload keyed by GUID text instead of the numeric RecordID.
            return dal.UpdateUploadState(Guid, IsUpload);
        }
        /// <summary>
        /// 更新图片上传标志
        /// </summary>
        /// <param name="recordID"></param>
        /// <param name="IsUpload"></param>
        /// <returns></returns>
        public bool UpdateUploadImageState(int recordID, bool IsUpload)
        {
            return dal.UpdateUploadImageState(recordID, IsUpload); 
        }

        /// <summary>
        /// 根据车牌与记录时间获取主记录Id（出入口不能合并）
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="InOutTime"></param>
        /// <returns></returns>
        public int Get_InOrOutIDByCarCode(string CarCode, string InOutTime)
        {
            int id = 0;
            // InOutTime is escaped and inserted as given, without reformatting. No InorOut filter
            // is applied, so either an entry or an exit row can match.
            string strWhere = "CarCode='" + EscapeSql(CarCode) + "' and Crdtm='" + EscapeSql(InOutTime) + "'";
            DataSet ds = GetList(strWhere);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Reads the Recordid column of the first match, or leaves 0.
                id = int.Parse(ds.Tables[0].Rows[0]["Recordid"].ToString());
            }
            return id;
        }
        /// <summary>
        /// 查找卡号和记录时间的用户信息表，如果存在用户信息表的副车牌，则与主车牌互换
        /// </summary>
        /// <param name="CarCode1"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool ChangeDoubleCarCodeByCarCode1(string CarCode1, DateTime time)
        {
            bool result = false;
            try
            {
                //查找卡号和记录时间的用户信息表，如果存在用户信息表的副车牌，则与主车牌互换                      
                DormeVo.Model.tc_usercrdtm usermodel = GetModelByCarCodeAndTime(CarCode1, time);
                // Swaps only when a second plate is recorded: CarCode A with CarCode2 B becomes
                // CarCode B with CarCode2 A.
                if (usermodel != null && !string.IsNullOrEmpty(usermodel.CarCode2))
                {
                    string temp = usermodel.CarCode;
                    usermodel.CarCode = usermodel.CarCode2;
                    usermodel.CarCode2 = temp;
                    // The result is the Update outcome; no record, no second plate or any
                    // exception gives false. After the swap the record no longer matches this
                    // lookup by CarCode1, so repeating the call with the same plate does not swap
                    // it back.
                    result = Update(usermodel);
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// 转换规则ID
        /// </summary>
        /// <param name="carCode"></param>
        /// <param name="inTime"></param>
        /// <param name="FromUserTypeid"></param>
        /// <param name="ToUserTypeid"></param>
        /// <returns></returns>
        public bool ChangeRuleId(string carCode, DateTime inTime, int FromUserTypeid, int ToUserTypeid)
        {
            // Arguments go through unchanged; the rule change itself is done by the data layer.
            return dal.ChangeRuleId(carCode, inTime, FromUserTypeid, ToUserTypeid);
        }
        /// <summary>
        /// 根据车牌判断是否重复产生进/出口记录,通道配置多个手动抓拍按钮时
        /// </summary>
        public bool OutTimeInOneMintuesByCarCode(string CarCode,int RepertRecordTime,string IsIn)
        {
            bool result = false;
            // Looks only at the newest row from the last 24 hours for this plate and direction.
            // The cutoff is concatenated in the current culture's DateTime format.
            DataSet ds = GetList(1,"CarCode='"+EscapeSql(CarCode)+"'  and InorOut='"+EscapeSql(IsIn)+"' and crdtm>='"+DateTime.Now.AddDays(-1)+"' ","Crdtm desc");
           // When ds is non-null it must contain a table, since Tables[0] is read without a count
           // check.
           if(ds!=null && ds.Tables[0].Rows.Count>0)
           {
               DormeVo.Model.tc_usercrdtm model = dal.DataRowToModel(ds.Tables[0].Rows[0]);
               if (model != null)
               {
                   TimeSpan elapsed = DateTime.Now - model.Crdtm;
                   // A duplicate is a newest record younger than RepertRecordTime seconds: with
                   // 10, a record 4 seconds old returns true and one 12 seconds old returns false.
                   // A value above 86400 cannot widen the window past the one-day query cutoff.
                   if (elapsed.TotalSeconds < RepertRecordTime)
                   {                     
                       result = true;
                   }
               }
           }
            return result;
        }
        /// <summary>
        /// 根据卡号判断是否重复产生进/出口记录,通道配置多个手动抓拍按钮时
        /// </summary>
        public bool TimeInOneMintuesBySerial(string Serial, int repertrecordtime, string IsIn)
        {
            bool result = false;
            // Same check as OutTimeInOneMintuesByCarCode, keyed on Serial instead of the plate.
            DataSet ds = GetList(1, "Serial='" + EscapeSql(Serial) + "' and InorOut='" + EscapeSql(IsIn) + "' and crdtm>='" + DateTime.Now.AddDays(-1) + "'", "Crdtm desc");
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                DormeVo.Model.tc_usercrdtm model = dal.DataRowToModel(ds.Tables[0].Rows[0]);
                if (model != null)
                {

                    TimeSpan elapsed = DateTime.Now - model.Crdtm;
                    // repertrecordtime is in seconds. A record exactly that old is not a
                    // duplicate, since the test is strictly less than.
                    if (elapsed.TotalSeconds < repertrecordtime)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 根据车牌判断是否重复产生进/出口记录,通道配置多个手动抓拍按钮时
        /// </summary>
        public bool OutTimeInOneMintuesByCarCode(string CarCode, string ImagePath, int RepertRecordTime, string IsIn, int parkingLotID)
        {
            bool result = false;
            // Adds a parkingLotID filter, so records from other lots never count as duplicates
            // here.
            DataSet ds = GetList(1, "CarCode='" + EscapeSql(CarCode) + "' and InorOut='" + EscapeSql(IsIn) + "' and crdtm>='" + DateTime.Now.AddDays(-1) + "' and parkingLotID='" + parkingLotID + "'", " Crdtm desc");
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                DormeVo.Model.tc_usercrdtm model = dal.DataRowToModel(ds.Tables[0].Rows[0]);
                if (model != null)
                {
                    TimeSpan elapsed = DateTime.Now - model.Crdtm;
                    if (elapsed.TotalSeconds < RepertRecordTime)
                    {
                        // On a duplicate, the existing record takes the new ImagePath and is
                        // saved; true is returned whatever Update reports.
                        model.ImagePath = ImagePath;
                        this.Update(model);
                        result = true;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 根据视频号查询用户出入口管理表里的最新进场时间
        /// </summary>
        /// <param name="Serial"></param>
        /// <returns></returns>
        public string Get_InTime(string Serial)
        {
            string inTime = string.Empty;
            // Newest InorOut='0' row for the serial within the last day; older rows are ignored
            // and give an empty string.
            DataSet ds = GetList(1, "Serial='" + EscapeSql(Serial) + "' and InorOut='0' and crdtm>='" + DateTime.Now.AddDays(-1) + "' ", "Crdtm DESC");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["Crdtm"] != null)
                {
                    // The value's ToString follows the current culture's format. A database null
                    // passes the null test but gives empty text.
                    inTime = ds.Tables[0].Rows[0]["Crdtm"].ToString();
                }
            }
            return inTime;
        }
        /// <summary>
        /// 根据视频号查询用户出入口管理表里的最新出场时间
        /// </summary>
        /// <param name="Serial"></param>
        /// <returns></returns>
        public string Get_OutTime(string Serial)
        {
            string outTime = string.Empty;
            DataSet ds = GetList(1, "Serial='" + EscapeSql(Serial) + "' and InorOut='1'  and crdtm>='" + DateTime.Now.AddDays(-1) + "' ", "Crdtm DESC");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Same as Get_InTime, but for InorOut='1' and with surrounding spaces trimmed.
                outTime = ds.Tables[0].Rows[0]["Crdtm"].ToString().Trim(); 
            }
            return outTime;
        }
        /// <summary>
        /// 分页获取记录
        /// </summary>
        /// <returns></returns>
        public List<DormeVo.Model.tc_usercrdtm> Get_RecordPage(int PageSize, int PageIndex, string strWhere, out int TotalCount, string TableName, string OrderWhere)
        {
            // TotalCount comes from the stored-procedure data object and is assigned even when
            // this method returns null.
            DataSet ds = dalRecord.Get_RecordPage(PageSize, PageIndex, strWhere, out TotalCount, TableName, OrderWhere, 1);
            if (ds != null && ds.Tables.Count > 0)
            {
                // Maps rows with the data layer's DataViewToList rather than this class's
                // DataTableToList.
                return dal.DataViewToList(ds.Tables[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetTotalCount(string strWhere)
        {
            int Count = 0;
            // strWhere is appended after where as given, so it must be a complete, non-empty
            // condition. Using dal.TableName makes the history subclass count its own table. The
            // first cell of the first row holds the count.
            DataSet ds=  dal.GetDataSet("select count(1) from "+ dal.TableName +" where "+ strWhere);
            if (ds != null && ds.Tables.Count > 0)
            {
                Count = int.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return Count;
        }
        /// <summary>
        /// 是否存在历史库
        /// </summary>
        /// <returns></returns>
        public bool IsExistHistory()
        {
            int NumHistory = 0;
            try
            {
                // Counts rows in tc_usercrdtmhistory by name, whatever dal points to. Any failure
                // in the query or the parse leaves 0, so the result is false.
                DataSet ds = dal.GetDataSet("select count(1) from tc_usercrdtmhistory" );
                if (ds != null && ds.Tables.Count > 0)
                {
                    NumHistory = int.Parse(ds.Tables[0].Rows[0][0].ToString());
                }
            }
            catch (Exception)
            {
            }
            // True only when at least one history row exists.
            return NumHistory > 0;           
        }

        /// <summary>
        /// 获取对应进场记录的GUID
        /// </summary>
        /// <param name="CarCode"></param>
        /// <param name="InTime"></param>
        /// <returns></returns>
        public string Get_InGUID(string serial, string CarCode, DateTime InTime)
        {
            string guid = "";
            try
            {
                string strWhere = "";
                // Serial takes priority. With only a plate, either CarCode or CarCode2 may match,
                // so a record whose plates were swapped is still found.
                if (!string.IsNullOrEmpty(serial))
                {
                    // The time text is fixed at yyyy-MM-dd HH:mm:ss, so matching is to the second.
                    strWhere = "Serial='" + EscapeSql(serial) + "' and  Crdtm='" + InTime.ToString("yyyy-MM-dd HH:mm:ss") + "'  and InorOut='0' ";
                }
                else if (!string.IsNullOrEmpty(CarCode))
                {
                    strWhere = "(CarCode='" + EscapeSql(CarCode) + "' or CarCode2='" + EscapeSql(CarCode) + "') and  Crdtm='" + InTime.ToString("yyyy-MM-dd HH:mm:ss") + "'  and InorOut='0' ";
                }

                DataSet ds = dal.GetList(1, strWhere, "crdtm desc");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // An empty string is returned when no row matches or any step throws.
                    guid = ds.Tables[0].Rows[0]["GUID"].ToString();
                }
            }
            catch
            {
            }

            return guid;
        }

        /// <summary>
        /// 根据GUID获取对应进场记录的记录
        /// </summary>
        /// <param name="GUID"></param>
        /// <returns></returns>
        public DormeVo.Model.tc_usercrdtm GetInModelByGUID(string GUID)
        {
            DormeVo.Model.tc_usercrdtm model = null;
            try
            {
                // Entry rows with this GUID, lowest RecordID first, so the first entry written for
                // the GUID wins; null on no match or error.
                List<DormeVo.Model.tc_usercrdtm> usercrdtmlist = this.GetModelList(1, " GUID='" + EscapeSql(GUID) + "' and InOrOut=0", " RecordID asc");
                if (usercrdtmlist != null && usercrdtmlist.Count > 0)
                {
                    model = usercrdtmlist[0];
                }
            }
            catch { }

            return model;
        }
        /// <summary>
        /// 根据GUID获取对应进场记录的记录
        /// </summary>
        /// <param name="GUID"></param>
        /// <param name="CarCode"></param>
        /// <param name="OutTime"></param>
        /// <returns></returns>
        public DormeVo.Model.tc_usercrdtm GetInModelByGUIDOrOutRecord(string GUID, string CarCode, string OutTime)
        {
            DormeVo.Model.tc_usercrdtm model = null;
            if (!string.IsNullOrEmpty(GUID))
            {
                model = GetInModelByGUID(GUID);
            }
           
            // The plate fallback runs only when the GUID was empty or matched nothing, and is
            // skipped for the literal plate text compared here.
            if (model == null && CarCode != "无车牌")
            {
                // The id from GetMainChannelInRecordsId goes straight to GetModel, so the result
                // for an unmatched id is whatever GetModel returns.
                model = GetModel(GetMainChannelInRecordsId(CarCode,OutTime));
            }

            return model;
        }
         
        /// <summary>
        /// 根据GUID获取出口记录
        /// </summary>
        /// <param name="GUID"></param>
        /// <returns></returns>
        public DormeVo.Model.tc_usercrdtm GetOutModelByGUID(string GUID)
        {
            DormeVo.Model.tc_usercrdtm model = null;
            try
            {
                // Exit rows with this GUID, highest RecordID first, so the latest exit written
                // wins; null on no match or error.
                List<DormeVo.Model.tc_usercrdtm> usercrdtmlist = this.GetModelList(1, " GUID='" + EscapeSql(GUID) + "' and InOrOut=1", " RecordID desc");
                if (usercrdtmlist != null && usercrdtmlist.Count > 0)
                {
                    model = usercrdtmlist[0];
                }
            }
            catch { }

            return model;
        }

        #endregion  BasicMethod
    }
}
