/*
 * Drives one long-term user through the business layer. It adds the user with a one-month term,
 * renews it to end two months out and reads the stored row back. It then records an entry using
 * that row's rule, fetches the charge record for the same car code, and prints each result.
 */
using System;
using System.Globalization;
using DormeVo.MySQLDAL;

// Registers a long-term user, renews it, records an entry and prints what comes back.
CultureInfo zh = new CultureInfo("zh-CN");
CultureInfo.DefaultThreadCurrentCulture = zh;
CultureInfo.CurrentCulture = zh;
// The environment variable wins whenever it is set, because ?? falls back only when the variable
// is missing (null).
DbHelperMySQL.connectionString = Environment.GetEnvironmentVariable("DORMEVO_CONNECTION")
    ?? "Server=127.0.0.1;Port=3306;Database=dormevo;Uid=dormevo;Pwd=dormevo";

// The suffix changes once a second, so two runs within the same second reuse a car code.
string carCode = "粤B" + DateTime.Now.ToString("HHmmss");
DateTime today = DateTime.Today;
DormeVo.BLL.tc_userinfo users = new DormeVo.BLL.tc_userinfo();
int userId = users.Add(new DormeVo.Model.tc_userinfo
{
    UserNo = "U" + carCode, UserName = "张三", CarCode = carCode, ChargeRuleID = 1,
    Bgndt = today, Enddt = today.AddMonths(1).AddSeconds(-1)
});
Console.WriteLine("user {0} {1}: {2:yyyy-MM-dd} - {3:yyyy-MM-dd}", userId, carCode, today, today.AddMonths(1).AddSeconds(-1));

bool renewed = users.RenewalLongUser(carCode, null, today.AddMonths(2).AddSeconds(-1), DateTime.Now, 1, 1, 300m, 0, "0", 1);
DormeVo.Model.tc_userinfo user = users.GetModelByCarCode(carCode);
Console.WriteLine("renewed {0}: {1:yyyy-MM-dd} - {2:yyyy-MM-dd}", renewed, user.Bgndt, user.Enddt);

int entryId = new DormeVo.BLL.tc_usercrdtm().Add(new DormeVo.Model.tc_usercrdtm
{
    CarCode = carCode, Crdtm = DateTime.Now, InOrOut = 0, ChargeRuleID = user.ChargeRuleID, GUID = Guid.NewGuid().ToString()
});
Console.WriteLine("entry {0}", entryId);

DormeVo.Model.tc_chargerecordinfo charge = new DormeVo.BLL.tc_chargerecordinfo().GetModelByCarCode(carCode);
Console.WriteLine("charge {0}: {1} paid {2} for {3:yyyy-MM-dd} - {4:yyyy-MM-dd}", charge.RecordId, charge.CarCode, charge.RealChargeAmount, charge.InTime, charge.OutTime);
