/*
 * Covers the simple record-keeping BLL classes for holiday, role, rule-group, error-log,
 * interface, system-card, rollback, reservation and one-day-charge tables with add, exists,
 * update, delete, listing and paging calls. Some tables take a key chosen by the caller, and their
 * Add returns a bool; others generate the key, and their Add returns the new id. Assertions read
 * rows back through the same BLL or through raw SQL to check what was stored. The last test shows
 * that GetModelByCache keeps serving its first result after the row has changed underneath it.
 */
using System;
using System.Linq;
using DormeVo.Model;
using Xunit;
using BLL = DormeVo.BLL;

namespace DormeVo.Tests
{
    public class RecordKeepingTests : DbTest
    {
        public RecordKeepingTests() : base("pb_delholidayinfo", "pb_rolegroup", "pb_rulegroup", "pb_systemerrorlogs", "pi_client", "pi_package", "pi_parameter",
            "tc_chargetypeandsourcetransfor", "tc_clearcarinforecords", "tc_flashcardchargeinfo", "tc_userinfowhitereset", "tc_systemcard",
            "tc_rollback_backup", "tc_reservationinfo", "tc_onedaychargeinfo")
        { }

        [Fact]
        public void HolidayInfoIsAddedUpdatedAndFlaggedUploaded()
        {
            BLL.pb_delholidayinfo bll = new BLL.pb_delholidayinfo();
            // The ID is supplied by the caller, so Add reports success as a bool rather than
            // returning a key.
            Assert.True(bll.Add(new DormeVo.Model.pb_delholidayinfo { ID = 7 }));
            Assert.True(bll.Exists(7));
            Assert.False(bll.Exists(8));
            Assert.True(bll.Update(new DormeVo.Model.pb_delholidayinfo { ID = 7, IsUpload = false }));
            Assert.True(bll.UpdateUploadState(7, true));
            // The flag is read with raw SQL and compared as an integer, so a true upload state is
            // stored as 1.
            Assert.Equal(1, Convert.ToInt32(Scalar("select IsUpload from pb_delholidayinfo where ID=7")));
        }

        [Fact]
        public void RoleGroupAddReturnsIdAndListsAndDeletes()
        {
            BLL.pb_rolegroup bll = new BLL.pb_rolegroup();
            // Here the key is generated: Add returns it, and it is also the table's current
            // maximum.
            int id = bll.Add(new DormeVo.Model.pb_rolegroup { RoleName = "收费员" });
            Assert.True(id > 0);
            Assert.Equal(id, bll.GetMaxId());
            DormeVo.Model.pb_rolegroup model = bll.GetModel(id);
            model.RoleName = "管理员";
            Assert.True(bll.Update(model));
            Assert.Equal("管理员", bll.GetModelList("RoleID=" + id).Single().RoleName);
            // DeleteList takes the ids as a string, here a single id, after which GetModel returns
            // null.
            Assert.True(bll.DeleteList(id.ToString()));
            Assert.Null(bll.GetModel(id));
        }

        [Fact]
        public void RuleGroupListIsMappedByItsOwnDataTableToList()
        {
            BLL.pb_rulegroup bll = new BLL.pb_rulegroup();
            DateTime created = new DateTime(2026, 12, 1, 8, 0, 0);
            // Every column is set so the list mapping can be checked field by field; IsUpload is
            // left unset and reads back false.
            Assert.True(bll.Add(new DormeVo.Model.pb_rulegroup { RecordId = 3, GroupName = "月租", RuleSet = "1,2", CreatePeople = 5, CreateDate = created, IsDelete = true, data_source = 2, source_id = "s3" }));
            DormeVo.Model.pb_rulegroup model = bll.GetModelList("GroupName='月租'").Single();
            Assert.Equal(created, model.CreateDate);
            Assert.True(model.IsDelete);
            Assert.False(model.IsUpload);
            Assert.Equal("s3", model.source_id);
            Assert.True(bll.UpdateUploadState(3, true));
            Assert.True(bll.GetModelList("").Single().IsUpload);
            Assert.True(bll.Delete(3));
            Assert.Empty(bll.GetModelList(""));
        }

        [Fact]
        public void PlainTablesKeepTheirRecords()
        {
            BLL.pb_systemerrorlogs logs = new BLL.pb_systemerrorlogs();
            // An empty model is enough to add a log row and receive its id.
            int logId = logs.Add(new DormeVo.Model.pb_systemerrorlogs());
            Assert.True(logs.UpdateUploadState(logId, true));
            Assert.True(logs.GetModel(logId).IsUpload);
            Assert.True(logs.Delete(logId));
            Assert.False(logs.Exists(logId));

            BLL.tc_clearcarinforecords clears = new BLL.tc_clearcarinforecords();
            int clearId = clears.Add(new DormeVo.Model.tc_clearcarinforecords { ClearTime = new DateTime(2026, 12, 2) });
            Assert.Equal(new DateTime(2026, 12, 2), clears.GetModel(clearId).ClearTime);
            Assert.Single(clears.GetModelList(""));

            // These tables take caller-chosen keys 4, 5 and 6, which the follow-up calls look up
            // or delete.
            Assert.True(new BLL.tc_chargetypeandsourcetransfor().Add(new DormeVo.Model.tc_chargetypeandsourcetransfor { RecordId = 4 }));
            Assert.True(new BLL.tc_chargetypeandsourcetransfor().Exists(4));
            Assert.True(new BLL.tc_flashcardchargeinfo().Add(new DormeVo.Model.tc_flashcardchargeinfo { RecordId = 5 }));
            Assert.Single(new BLL.tc_flashcardchargeinfo().GetModelList("RecordId=5"));
            Assert.True(new BLL.tc_userinfowhitereset().Add(new DormeVo.Model.tc_userinfowhitereset { RecordID = 6 }));
            Assert.True(new BLL.tc_userinfowhitereset().DeleteList("6"));
            Assert.Empty(new BLL.tc_userinfowhitereset().GetModelList(""));
        }

        [Fact]
        public void InterfaceTablesPageAndCount()
        {
            BLL.pi_parameter parameters = new BLL.pi_parameter();
            parameters.Add(new DormeVo.Model.pi_parameter { ParentName = "A" });
            parameters.Add(new DormeVo.Model.pi_parameter { ParentName = "B" });
            parameters.Add(new DormeVo.Model.pi_parameter { ParentName = "C" });
            Assert.Equal(3, parameters.GetRecordCount(""));
            // Sorted by ParentName the rows are A, B, C; the last two arguments 2 and 3 select the
            // second through third rows, so A is left out.
            Assert.Equal(new[] { "B", "C" }, parameters.GetListByPage("", "ParentName", 2, 3).Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["ParentName"].ToString()));
            Assert.True(new BLL.pi_client().Add(new DormeVo.Model.pi_client()));
            Assert.Equal(1, new BLL.pi_client().GetRecordCount(""));
            Assert.True(new BLL.pi_package().Add(new DormeVo.Model.pi_package { ID = 9 }));
            Assert.NotNull(new BLL.pi_package().GetModel(9));
        }

        [Fact]
        public void SystemCardIsFoundBySerial()
        {
            BLL.tc_systemcard bll = new BLL.tc_systemcard();
            // The serial contains a single quote, and every lookup below still finds it by that
            // exact text.
            Assert.True(bll.Add(new DormeVo.Model.tc_systemcard { Recordid = 12, Serial = "S'01", OperatorID = 33 }));
            Assert.Equal(33, bll.Get_SystemUserID("S'01"));
            Assert.True(bll.IsExists("S'01"));
            Assert.Equal(12, bll.Get_Recordid("S'01"));
            Assert.False(bll.IsExists("S02"));
            // An unknown serial gives 0 for the user id, as it does for the record id lookup's
            // miss case.
            Assert.Equal(0, bll.Get_SystemUserID("S02"));
        }

        [Fact]
        public void LookupsOfBackupReservationAndOneDayCharge()
        {
            new BLL.tc_rollback_backup().Add(new DormeVo.Model.tc_rollback_backup { OldRecordid = 41, BackUp = "{\"CarCode\":\"粤A1\"}" });
            Assert.Equal("{\"CarCode\":\"粤A1\"}", new BLL.tc_rollback_backup().GetBackUpByOldRecordid(41));
            // A missing old record id yields an empty string, not null.
            Assert.Equal("", new BLL.tc_rollback_backup().GetBackUpByOldRecordid(42));

            new BLL.tc_reservationinfo().Add(new DormeVo.Model.tc_reservationinfo { CarCode = "粤B2" });
            Assert.Equal("粤B2", new BLL.tc_reservationinfo().GetModelByCarCode("粤B2").CarCode);
            Assert.Null(new BLL.tc_reservationinfo().GetModelByCarCode("粤B3"));

            new BLL.tc_onedaychargeinfo().Add(new DormeVo.Model.tc_onedaychargeinfo { CarCode = "粤C3", Serial = "K9" });
            // The argument is a raw where clause, so the caller decides whether plate, serial or
            // both are matched.
            Assert.Equal("粤C3", new BLL.tc_onedaychargeinfo().GetModelByCarCodeOrSerial("CarCode='粤C3' or Serial='K9'").CarCode);
            Assert.Null(new BLL.tc_onedaychargeinfo().GetModelByCarCodeOrSerial("Serial='none'"));
        }

        [Fact]
        public void GetModelByCacheServesTheSecondCallFromTheCache()
        {
            BLL.pb_rolegroup bll = new BLL.pb_rolegroup();
            int id = bll.Add(new DormeVo.Model.pb_rolegroup { RoleName = "cached" });
            Assert.Equal("cached", bll.GetModelByCache(id).RoleName);
            // The row is changed directly in the database, bypassing the BLL, so only an uncached
            // read can see it.
            Sql("update pb_rolegroup set RoleName='changed' where RoleID=" + id);
            // The second cached read still returns the old name, while GetModel goes to the
            // database and sees the change.
            Assert.Equal("cached", bll.GetModelByCache(id).RoleName);
            Assert.Equal("changed", bll.GetModel(id).RoleName);
        }
    }
}
