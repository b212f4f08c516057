/*
 * Builds traffic and charge statistics for day, month and year periods. Each report is fetched as
 * a DataSet, either from a statement data-access object or, for daily charges, from a stored
 * procedure named by the caller. The first table is then mapped row by row into view_statement
 * models. A typeID of 1, 2 or 3 selects day, month or year: it picks the query and also tells the
 * mapping methods which columns to read, since daily tables have different columns from monthly
 * and yearly ones. List methods return null when no query ran or no table came back, and an empty
 * list for an empty table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.Model;
using DormeVo.DALFactory;
using DormeVo.IDAL;

namespace DormeVo.BLL
{
    /// <summary>
    /// 通行与收费统计
    /// </summary>
    public class view_statement
    {
        /// <summary>
        /// One statement data-access object per instance, made by the factory; every query except
        /// the stored-procedure path goes through it.
        /// </summary>
        private readonly DormeVo.IDAL.IView_statement dal = DormeVo.DALFactory.DataAccess.Createtc_Statement();
        public view_statement()
        { }
        #region  BasicMethod


        /// <summary>
        /// 通用方法
        /// </summary>
        public DataSet Get_DayTrafficStatement(DateTime startTime, DateTime endTime, string strWhere)
        {
            // The raw Get_*TrafficStatement methods return the DataSet unmapped;
            // Get_TrafficStatementList calls the same data-access methods and maps the result.
            return dal.Get_DayTrafficStatement(startTime, endTime, strWhere);
        }

        /// <summary>
        /// 通用方法
        /// </summary>
        public DataSet Get_MonthTrafficStatement(DateTime startTime, DateTime endTime, string strWhere)
        {
            return dal.Get_MonthTrafficStatement(startTime, endTime, strWhere);
        }

        /// <summary>
        /// 通用方法
        /// </summary>
        public DataSet Get_YearTrafficStatement(DateTime startTime, DateTime endTime, string strWhere)
        {
            return dal.Get_YearTrafficStatement(startTime, endTime, strWhere);
        }

        /// <summary>
        /// 通用方法
        /// </summary>
        public List<DormeVo.Model.view_statement> Get_TrafficStatementList(DateTime startTime, DateTime endTime, string strWhere, int typeID)
        {
            // Any typeID other than 1, 2 or 3 leaves ds null, so the method returns null without
            // querying. Example: typeID 2 runs the monthly query and maps it with the
            // Crdtm/InCount column set.
            DataSet ds = null;
            if (typeID == 1)
                ds = dal.Get_DayTrafficStatement(startTime, endTime, strWhere);
            else if (typeID == 2)
                ds = dal.Get_MonthTrafficStatement(startTime, endTime, strWhere);
            else if (typeID == 3)
                ds = dal.Get_YearTrafficStatement(startTime, endTime, strWhere);
            if (ds != null && ds.Tables.Count > 0)
            {
                // typeID is passed on so the mapping reads the columns that the chosen query
                // returns.
                return DataTableTrafficToList(ds.Tables[0],typeID);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// With typeID 1, each row is expected to carry channelName, the hourly counts Time0 to
        /// Time23 and AllCount. Any other value expects Crdtm with InCount, OutCount, ClearCount
        /// and InAllCount. Every row yields one model, in table order. Empty or database-null cells
        /// leave the model default, since DBNull converts to an empty string. A column of the
        /// chosen layout that is absent from the table makes the indexer throw.
        /// </summary>
        public List<DormeVo.Model.view_statement> DataTableTrafficToList(DataTable dt, int typeID)
        {
            List<DormeVo.Model.view_statement> modelList = new List<DormeVo.Model.view_statement>();
            // A table with no rows skips the loop and returns the empty list.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.view_statement model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new DormeVo.Model.view_statement();
                    // Daily layout: one count per hour of the day, 24 columns in all, followed by
                    // the day's total in AllCount.
                    if (typeID == 1)
                    {
                        if (dt.Rows[n]["channelName"] != null && dt.Rows[n]["channelName"].ToString() != "")
                        {
                            model.channelName = dt.Rows[n]["channelName"].ToString();
                        }
                        if (dt.Rows[n]["Time0"] != null && dt.Rows[n]["Time0"].ToString() != "")
                        {
                            // Convert.ToInt32 on the text behaves like int.Parse here, since the
                            // text is never null; non-integer text such as "3.0" throws
                            // FormatException and aborts the whole mapping.
                            model.Time0 = System.Convert.ToInt32(dt.Rows[n]["Time0"].ToString());
                        }
                        if (dt.Rows[n]["Time1"] != null && dt.Rows[n]["Time1"].ToString() != "")
                        {
                            model.Time1 = System.Convert.ToInt32(dt.Rows[n]["Time1"].ToString());
                        }
                        if (dt.Rows[n]["Time2"] != null && dt.Rows[n]["Time2"].ToString() != "")
                        {
                            model.Time2 = System.Convert.ToInt32(dt.Rows[n]["Time2"].ToString());
                        }
                        if (dt.Rows[n]["Time3"] != null && dt.Rows[n]["Time3"].ToString() != "")
                        {
                            model.Time3 = System.Convert.ToInt32(dt.Rows[n]["Time3"].ToString());
                        }
                        if (dt.Rows[n]["Time4"] != null && dt.Rows[n]["Time4"].ToString() != "")
                        {
                            model.Time4 = System.Convert.ToInt32(dt.Rows[n]["Time4"].ToString());
                        }
                        if (dt.Rows[n]["Time5"] != null && dt.Rows[n]["Time5"].ToString() != "")
                        {
                            model.Time5 = System.Convert.ToInt32(dt.Rows[n]["Time5"].ToString());
                        }
                        if (dt.Rows[n]["Time6"] != null && dt.Rows[n]["Time6"].ToString() != "")
                        {
                            model.Time6 = System.Convert.ToInt32(dt.Rows[n]["Time6"].ToString());
                        }
                        if (dt.Rows[n]["Time7"] != null && dt.Rows[n]["Time7"].ToString() != "")
                        {
                            model.Time7 = System.Convert.ToInt32(dt.Rows[n]["Time7"].ToString());
                        }
                        if (dt.Rows[n]["Time8"] != null && dt.Rows[n]["Time8"].ToString() != "")
                        {
                            model.Time8 = System.Convert.ToInt32(dt.Rows[n]["Time8"].ToString());
                        }
                        if (dt.Rows[n]["Time9"] != null && dt.Rows[n]["Time9"].ToString() != "")
                        {
                            model.Time9 = System.Convert.ToInt32(dt.Rows[n]["Time9"].ToString());
                        }
                        if (dt.Rows[n]["Time10"] != null && dt.Rows[n]["Time10"].ToString() != "")
                        {
                            model.Time10 = System.Convert.ToInt32(dt.Rows[n]["Time10"].ToString());
                        }
                        if (dt.Rows[n]["Time11"] != null && dt.Rows[n]["Time11"].ToString() != "")
                        {
                            model.Time11 = System.Convert.ToInt32(dt.Rows[n]["Time11"].ToString());
                        }
                        if (dt.Rows[n]["Time12"] != null && dt.Rows[n]["Time12"].ToString() != "")
                        {
                            model.Time12 = System.Convert.ToInt32(dt.Rows[n]["Time12"].ToString());
                        }
                        if (dt.Rows[n]["Time13"] != null && dt.Rows[n]["Time13"].ToString() != "")
                        {
                            model.Time13 = System.Convert.ToInt32(dt.Rows[n]["Time13"].ToString());
                        }
                        if (dt.Rows[n]["Time14"] != null && dt.Rows[n]["Time14"].ToString() != "")
                        {
                            model.Time14 = System.Convert.ToInt32(dt.Rows[n]["Time14"].ToString());
                        }
                        if (dt.Rows[n]["Time15"] != null && dt.Rows[n]["Time15"].ToString() != "")
                        {
                            model.Time15 = System.Convert.ToInt32(dt.Rows[n]["Time15"].ToString());
                        }
                        if (dt.Rows[n]["Time16"] != null && dt.Rows[n]["Time16"].ToString() != "")
                        {
                            model.Time16 = System.Convert.ToInt32(dt.Rows[n]["Time16"].ToString());
                        }
                        if (dt.Rows[n]["Time17"] != null && dt.Rows[n]["Time17"].ToString() != "")
                        {
                            model.Time17 = System.Convert.ToInt32(dt.Rows[n]["Time17"].ToString());
                        }
                        if (dt.Rows[n]["Time18"] != null && dt.Rows[n]["Time18"].ToString() != "")
                        {
                            model.Time18 = System.Convert.ToInt32(dt.Rows[n]["Time18"].ToString());
                        }
                        if (dt.Rows[n]["Time19"] != null && dt.Rows[n]["Time19"].ToString() != "")
                        {
                            model.Time19 = System.Convert.ToInt32(dt.Rows[n]["Time19"].ToString());
                        }
                        if (dt.Rows[n]["Time20"] != null && dt.Rows[n]["Time20"].ToString() != "")
                        {
                            model.Time20 = System.Convert.ToInt32(dt.Rows[n]["Time20"].ToString());
                        }
                        if (dt.Rows[n]["Time21"] != null && dt.Rows[n]["Time21"].ToString() != "")
                        {
                            model.Time21 = System.Convert.ToInt32(dt.Rows[n]["Time21"].ToString());
                        }
                        if (dt.Rows[n]["Time22"] != null && dt.Rows[n]["Time22"].ToString() != "")
                        {
                            model.Time22 = System.Convert.ToInt32(dt.Rows[n]["Time22"].ToString());
                        }
                        if (dt.Rows[n]["Time23"] != null && dt.Rows[n]["Time23"].ToString() != "")
                        {
                            model.Time23 = System.Convert.ToInt32(dt.Rows[n]["Time23"].ToString());
                        }
                        // AllCount is read as given; the hourly values are not summed here.
                        if (dt.Rows[n]["AllCount"] != null && dt.Rows[n]["AllCount"].ToString() != "")
                        {
                            model.AllCount = System.Convert.ToInt32(dt.Rows[n]["AllCount"].ToString());
                        }
                    }
                    else
                    {
                        // Month and year layout: Crdtm is kept as text, so its format is whatever
                        // the query returns.
                        if (dt.Rows[n]["Crdtm"] != null && dt.Rows[n]["Crdtm"].ToString() != "")
                        {
                            model.Crdtm = dt.Rows[n]["Crdtm"].ToString();
                        }
                        if (dt.Rows[n]["InCount"] != null && dt.Rows[n]["InCount"].ToString() != "")
                        {
                            // Counts are parsed with int.Parse; text outside the int range throws
                            // OverflowException.
                            model.InCount = int.Parse(dt.Rows[n]["InCount"].ToString());
                        }
                        if (dt.Rows[n]["OutCount"] != null && dt.Rows[n]["OutCount"].ToString() != "")
                        {
                            model.OutCount = int.Parse(dt.Rows[n]["OutCount"].ToString());
                        }
                        if (dt.Rows[n]["ClearCount"] != null && dt.Rows[n]["ClearCount"].ToString() != "")
                        {
                            model.ClearCount = int.Parse(dt.Rows[n]["ClearCount"].ToString());
                        }
                        if (dt.Rows[n]["InAllCount"] != null && dt.Rows[n]["InAllCount"].ToString() != "")
                        {
                            model.InAllCount = int.Parse(dt.Rows[n]["InAllCount"].ToString());
                        }
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 通用方法
        /// </summary>
        public List<DormeVo.Model.view_statement> Get_DayChargeStatement(string proName, string strWhere)
        {
            // The caller chooses the stored procedure through proName, and strWhere goes with it
            // as the second argument. The result is always mapped with the daily charge layout
            // (typeID 1), so the procedure's table must carry OperatorID and DeviceId as well as
            // the shared charge columns.
            DataSet ds = tc_storeprocedure.RunProcedure(proName, strWhere);

            if (ds != null && ds.Tables.Count > 0)
            {
                return DataTableChargeToList(ds.Tables[0], 1);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 通用方法
        /// </summary>
        public List<DormeVo.Model.view_statement> Get_ChargeStatementList(DateTime startTime, DateTime endTime, string strWhere, int typeID)
        {
            DataSet ds = null;
            // Only month (2) and year (3) are handled here; daily charges come from
            // Get_DayChargeStatement, so typeID 1 or any other value returns null without a query.
            if (typeID == 2)
                ds = dal.Get_MonthChargeStatement(startTime, endTime, strWhere);
            else if (typeID == 3)
                ds = dal.Get_YearChargeStatement(startTime, endTime, strWhere);

            if (ds != null && ds.Tables.Count > 0)
            {
                return DataTableChargeToList(ds.Tables[0], typeID);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 通用方法
        /// </summary>
        public DataSet Get_MonthChargeStatement(DateTime startTime, DateTime endTime, string strWhere)
        {
            return dal.Get_MonthChargeStatement(startTime, endTime, strWhere);
        }
        /// <summary>
        /// 通用方法
        /// </summary>
        public DataSet Get_YearChargeStatement(DateTime startTime, DateTime endTime, string strWhere)
        {
            return dal.Get_YearChargeStatement(startTime, endTime, strWhere);
        }
        /// <summary>
        /// With typeID 1, the per-operator columns OperatorID and DeviceId are read; any other
        /// value reads ChargeDate instead. After that, every layout reads the same count and money
        /// columns, so all of them must be present in the table or the indexer throws.
        /// </summary>
        public List<DormeVo.Model.view_statement> DataTableChargeToList(DataTable dt, int typeID)
        {
            List<DormeVo.Model.view_statement> modelList = new List<DormeVo.Model.view_statement>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.view_statement model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new DormeVo.Model.view_statement();
                    if (typeID == 1)
                    {
                        if (dt.Rows[n]["OperatorID"] != null && dt.Rows[n]["OperatorID"].ToString() != "")
                        {
                            model.OperatorID = dt.Rows[n]["OperatorID"].ToString();
                        }
                        if (dt.Rows[n]["DeviceId"] != null && dt.Rows[n]["DeviceId"].ToString() != "")
                        {
                            model.DeviceId = dt.Rows[n]["DeviceId"].ToString();
                        }
                    }
                    else
                    {
                        // ChargeDate stays text, so month and year rows keep whatever date format
                        // the query produced.
                        if (dt.Rows[n]["ChargeDate"] != null && dt.Rows[n]["ChargeDate"].ToString() != "")
                        {
                            model.ChargeDate = dt.Rows[n]["ChargeDate"].ToString();
                        }
                    }
                    // Shared columns: counts go through int.Parse and amounts through
                    // decimal.Parse, both using the current culture. An amount such as 12.50
                    // therefore parses only where the decimal separator is a dot, and text that
                    // fails to parse throws out of the whole call.
                    if (dt.Rows[n]["ChargeType"] != null && dt.Rows[n]["ChargeType"].ToString() != "")
                    {
                        model.ChargeType = dt.Rows[n]["ChargeType"].ToString();
                    }
                    if (dt.Rows[n]["AccountCount"] != null && dt.Rows[n]["AccountCount"].ToString() != "")
                    {
                        model.AccountCount = int.Parse(dt.Rows[n]["AccountCount"].ToString());
                    }
                    if (dt.Rows[n]["AccountMoney"] != null && dt.Rows[n]["AccountMoney"].ToString() != "")
                    {
                        model.AccountMoney = decimal.Parse(dt.Rows[n]["AccountMoney"].ToString());
                    }
                    if (dt.Rows[n]["PaidCount"] != null && dt.Rows[n]["PaidCount"].ToString() != "")
                    {
                        model.PaidCount = int.Parse(dt.Rows[n]["PaidCount"].ToString());
                    }
                    if (dt.Rows[n]["PaidMoney"] != null && dt.Rows[n]["PaidMoney"].ToString() != "")
                    {
                        model.PaidMoney = decimal.Parse(dt.Rows[n]["PaidMoney"].ToString());
                    }
                    if (dt.Rows[n]["ReductionCount"] != null && dt.Rows[n]["ReductionCount"].ToString() != "")
                    {
                        model.ReductionCount = int.Parse(dt.Rows[n]["ReductionCount"].ToString());
                    }
                    if (dt.Rows[n]["ReductionMoney"] != null && dt.Rows[n]["ReductionMoney"].ToString() != "")
                    {
                        model.ReductionMoney = decimal.Parse(dt.Rows[n]["ReductionMoney"].ToString());
                    }
                    if (dt.Rows[n]["FreeCar"] != null && dt.Rows[n]["FreeCar"].ToString() != "")
                    {
                        model.FreeCar = int.Parse(dt.Rows[n]["FreeCar"].ToString());
                    }
                    if (dt.Rows[n]["LongChargeCount"] != null && dt.Rows[n]["LongChargeCount"].ToString() != "")
                    {
                        model.LongChargeCount = int.Parse(dt.Rows[n]["LongChargeCount"].ToString());
                    }
                    if (dt.Rows[n]["LongChargeMoney"] != null && dt.Rows[n]["LongChargeMoney"].ToString() != "")
                    {
                        model.LongChargeMoney = decimal.Parse(dt.Rows[n]["LongChargeMoney"].ToString());
                    }
                    if (dt.Rows[n]["LongUserReductionMoney"] != null && dt.Rows[n]["LongUserReductionMoney"].ToString() != "")
                    {
                        model.LongUserReductionMoney = decimal.Parse(dt.Rows[n]["LongUserReductionMoney"].ToString());
                    }
                    if (dt.Rows[n]["LongRechargeCount"] != null && dt.Rows[n]["LongRechargeCount"].ToString() != "")
                    {
                        model.LongRechargeCount = int.Parse(dt.Rows[n]["LongRechargeCount"].ToString());
                    }
                    if (dt.Rows[n]["LongRechargeMoney"] != null && dt.Rows[n]["LongRechargeMoney"].ToString() != "")
                    {
                        model.LongRechargeMoney = decimal.Parse(dt.Rows[n]["LongRechargeMoney"].ToString());
                    }
                    if (dt.Rows[n]["ReadyMoney"] != null && dt.Rows[n]["ReadyMoney"].ToString() != "")
                    {
                        model.ReadyMoney = decimal.Parse(dt.Rows[n]["ReadyMoney"].ToString());
                    }
                    // Alipay, Wechat, Bank, ReadyMoney and Others are separate amount columns,
                    // each copied on its own; this code neither adds them up nor checks them
                    // against any total.
                    if (dt.Rows[n]["Alipay"] != null && dt.Rows[n]["Alipay"].ToString() != "")
                    {
                        model.Alipay = decimal.Parse(dt.Rows[n]["Alipay"].ToString());
                    }
                    if (dt.Rows[n]["Wechat"] != null && dt.Rows[n]["Wechat"].ToString() != "")
                    {
                        model.Wechat = decimal.Parse(dt.Rows[n]["Wechat"].ToString());
                    }

                    if (dt.Rows[n]["Others"] != null && dt.Rows[n]["Others"].ToString() != "")
                    {
                        model.Others = decimal.Parse(dt.Rows[n]["Others"].ToString());
                    }

                    // AllCount, AllReductionMoney, AllPaidMoney and AllAccountMoney are taken as
                    // given; no totals are computed here, so they equal whatever the query
                    // returns.
                    if (dt.Rows[n]["AllCount"] != null && dt.Rows[n]["AllCount"].ToString() != "")
                    {
                        model.AllCount = int.Parse(dt.Rows[n]["AllCount"].ToString());
                    }

                    if (dt.Rows[n]["AllReductionMoney"] != null && dt.Rows[n]["AllReductionMoney"].ToString() != "")
                    {
                        model.AllReductionMoney = decimal.Parse(dt.Rows[n]["AllReductionMoney"].ToString());
                    }

                    if (dt.Rows[n]["AllPaidMoney"] != null && dt.Rows[n]["AllPaidMoney"].ToString() != "")
                    {
                        model.AllPaidMoney = decimal.Parse(dt.Rows[n]["AllPaidMoney"].ToString());
                    }

                    if (dt.Rows[n]["AllAccountMoney"] != null && dt.Rows[n]["AllAccountMoney"].ToString() != "")
                    {
                        model.AllAccountMoney = decimal.Parse(dt.Rows[n]["AllAccountMoney"].ToString());
                    }

                    if (dt.Rows[n]["LongDiKouMoney"] != null && dt.Rows[n]["LongDiKouMoney"].ToString() != "")
                    {
                        model.LongDiKouMoney = decimal.Parse(dt.Rows[n]["LongDiKouMoney"].ToString());
                    }

                    if (dt.Rows[n]["Bank"] != null && dt.Rows[n]["Bank"].ToString() != "")
                    {
                        model.Bank = decimal.Parse(dt.Rows[n]["Bank"].ToString());
                    }
                    if (dt.Rows[n]["LongAccountMoney"] != null && dt.Rows[n]["LongAccountMoney"].ToString() != "")
                    {
                        model.LongAccountMoney = decimal.Parse(dt.Rows[n]["LongAccountMoney"].ToString());
                    }
                    // Each row gives exactly one model, even when every cell is empty, in which
                    // case all fields keep their defaults.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 查询--直接传语句
        /// </summary>
        public DataSet Query(string strSql)
        {
            // Passes the caller's SQL text as the fourth argument of the data layer's
            // Get_DayChargeStatement, with the current time for both period bounds and an empty
            // condition. The DataSet comes back unmapped, so its columns are whatever that
            // statement selects.
            return dal.Get_DayChargeStatement(DateTime.Now, DateTime.Now, "", strSql);
        }


        #endregion  BasicMethod
    }
}
