/*
 * Runs the entry/exit record layer (BLL.tc_usercrdtm) and its companion tables against the
 * database, naming every table the tests write to in the DbTest base constructor. Each test
 * inserts rows through the Record helper, which always sets charge rule 1 and image "in.jpg", and
 * then reads them back through the lookup, repeat-window, plate-swap and upload-flag methods.
 * Further tests cover the exit anomaly, upload and parking-space counter classes with their own
 * BLL instances. InOrOut is 0 for entries and 1 for exits throughout, which the in/out lookups
 * below rely on.
 */
using System;
using System.Linq;
using Xunit;
using BLL = DormeVo.BLL;
using Model = DormeVo.Model;

namespace DormeVo.Tests
{
    public class EntryExitTests : DbTest
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own BLL object.
        /// </summary>
        private readonly BLL.tc_usercrdtm bll = new BLL.tc_usercrdtm();
        /// <summary>
        /// Date plus the whole seconds elapsed today drops the milliseconds, so 08:15:42.731
        /// becomes 08:15:42; rows written with it compare equal after a round trip through the
        /// database or DateTime.Parse, and exact-time lookups can find them. Being static, it is
        /// computed once and shared by every test in the class.
        /// </summary>
        private static readonly DateTime Now = DateTime.Now.Date.AddSeconds((int)(DateTime.Now - DateTime.Now.Date).TotalSeconds);

        public EntryExitTests() : base("tc_usercrdtm", "tc_usercrdtmhistory", "tc_usercrdtm_in_auxiliary", "tc_usercrdtmout_anomaly", "tc_channel", "tc_userinfo",
            "tc_usercrdtm_shsz_upload", "tc_cwnuminfo")
        { }

        /// <summary>
        /// Returns the record id produced by bll.Add, which the assertions compare against the
        /// lookup results. Serial, GUID and the second plate stay null unless given, and the
        /// parking lot defaults to 1.
        /// </summary>
        private int Record(string carCode, DateTime time, int inOrOut, string serial = null, string guid = null, string carCode2 = null, int lot = 1)
        {
            return bll.Add(new Model.tc_usercrdtm { CarCode = carCode, CarCode2 = carCode2, Crdtm = time, InOrOut = inOrOut, Serial = serial, GUID = guid, ChargeRuleID = 1, parkingLotID = lot, ImagePath = "in.jpg" });
        }

        [Fact]
        public void EntryIsFoundByPlateSerialTimeAndGuid()
        {
            DateTime inTime = Now.AddMinutes(-30);
            int id = Record("粤A100", inTime, 0, "S100", "G100", "粤A101");
            // An empty second argument with serial "S100" and the exact entry time is enough to
            // find the row.
            Assert.Equal(id, bll.Get_InID("S100", "", inTime));
            Assert.Equal(id, bll.GetMaxId());
            Assert.Equal(id, bll.Get_InIDByCarCode("粤A100"));
            Assert.Equal(id, bll.Get_InIDByCarCode("粤A100", inTime));
            Assert.Equal(id, bll.Get_InIDByCarCodeAndTime("粤A100", inTime));
            // One second after the stored time yields 0, so this lookup needs an exact Crdtm
            // match, not a range; this is why Now is truncated to whole seconds.
            Assert.Equal(0, bll.Get_InIDByCarCodeAndTime("粤A100", inTime.AddSeconds(1)));
            // The GUID is found through the second plate "粤A101" with an empty first argument, so
            // CarCode2 takes part in the match.
            Assert.Equal("G100", bll.Get_InGUID("", "粤A101", inTime));
            Assert.Equal(id, bll.GetInModelByGUID("G100").RecordID);
            Assert.True(bll.IsExist_UserCrdtm("S100", inTime));
            // Get_InTime returns a string, so it is parsed before being compared with the
            // whole-second entry time.
            Assert.Equal(inTime, DateTime.Parse(bll.Get_InTime("S100")));
            // With only an entry row for the serial, the exit time comes back as an empty string,
            // not null.
            Assert.Equal("", bll.Get_OutTime("S100"));
            Assert.Equal(1, bll.GetChargeRuleIDByRecordId(id));
        }

        [Fact]
        public void RepeatChecksLookAtTheLatestRecordInTheWindow()
        {
            // An exit ten seconds ago in lot 2; the window checks below count back from the
            // current time.
            Record("粤B200", Now.AddSeconds(-10), 1, "S200", lot: 2);
            // A 60-second window covers the 10-second-old exit; a 5-second window does not, and
            // direction "0" finds nothing because the row is an exit.
            Assert.True(bll.OutTimeInOneMintuesByCarCode("粤B200", 60, "1"));
            Assert.False(bll.OutTimeInOneMintuesByCarCode("粤B200", 5, "1"));
            Assert.False(bll.OutTimeInOneMintuesByCarCode("粤B200", 60, "0"));
            // The overload with an image and lot matches lot 2 and rewrites the row's ImagePath to
            // "new.jpg", as the next line shows; lot 3 does not match and returns false.
            Assert.True(bll.OutTimeInOneMintuesByCarCode("粤B200", "new.jpg", 60, "1", 2));
            Assert.Equal("new.jpg", bll.GetModelByCarCodeAndTimeAndInOrOut("粤B200", Now.AddSeconds(-10), 1).ImagePath);
            Assert.False(bll.OutTimeInOneMintuesByCarCode("粤B200", "x.jpg", 60, "1", 3));
            Assert.True(bll.TimeInOneMintuesBySerial("S200", 60, "1"));
            Assert.False(bll.TimeInOneMintuesBySerial("S200", 60, "0"));
            // Get_OutTime returns the exit row's time for the serial, in contrast with the empty
            // string for an entry-only serial.
            Assert.Equal(Now.AddSeconds(-10), DateTime.Parse(bll.Get_OutTime("S200")));
        }

        [Fact]
        public void InModelFallsBackToTheMainChannelEntry()
        {
            // Entries at -5 h, -2 h (with GUID "G300") and -1 h for the same plate.
            int older = Record("粤C300", Now.AddHours(-5), 0);
            int newer = Record("粤C300", Now.AddHours(-2), 0, guid: "G300");
            Record("粤C300", Now.AddHours(-1), 0);
            string outTime = Now.AddMinutes(-90).ToString();
            // With no GUID and an exit at -90 min, the latest entry before the exit is the -2 h
            // one; the -1 h entry comes after the exit and is ignored.
            Assert.Equal(newer, bll.GetInModelByGUIDOrOutRecord("", "粤C300", outTime).RecordID);
            // A known GUID wins even when the given time (-4 h) is earlier than that entry.
            Assert.Equal(newer, bll.GetInModelByGUIDOrOutRecord("G300", "粤C300", Now.AddHours(-4).ToString()).RecordID);
            // Only the -5 h entry lies before -4 h, so its id is returned.
            Assert.Equal(older, bll.GetMainChannelInRecordsId("粤C300", Now.AddHours(-4).ToString()));
            Assert.Equal(0, bll.GetMainChannelInRecordsId("粤C399", outTime));
            // A plate with no entries gives null from the model lookup, while the id lookup above
            // gives 0.
            Assert.Null(bll.GetInModelByGUIDOrOutRecord("", "无车牌", outTime));
        }

        [Fact]
        public void PlatesSwapRulesChangeAndFlagsAreSet()
        {
            DateTime inTime = Now.AddHours(-3);
            int id = Record("粤D400", inTime, 0, guid: "G400", carCode2: "粤D401");
            // The entry matching plate and time has CarCode and CarCode2 exchanged, as the next
            // lines read back.
            Assert.True(bll.ChangeDoubleCarCodeByCarCode1("粤D400", inTime));
            Model.tc_usercrdtm model = bll.GetModel(id);
            Assert.Equal("粤D401", model.CarCode);
            Assert.Equal("粤D400", model.CarCode2);
            // No row with that plate and time exists, so nothing is swapped and false is returned.
            Assert.False(bll.ChangeDoubleCarCodeByCarCode1("粤D499", inTime));
            // After the swap the row's plate is "粤D401"; its rule moves from 1 to 5. Calling again
            // with 1 as the third argument returns false and the rule stays 5, since the row no
            // longer holds rule 1.
            Assert.True(bll.ChangeRuleId("粤D401", inTime, 1, 5));
            Assert.False(bll.ChangeRuleId("粤D401", inTime, 1, 6));
            Assert.Equal(5, bll.GetModel(id).ChargeRuleID);
            // Upload state is set by GUID and image-upload state by record id; both flags end up
            // true on the same row.
            Assert.True(bll.UpdateUploadState("G400", true));
            Assert.True(bll.UpdateUploadImageState(id, true));
            Assert.True(bll.GetModel(id).IsUploadImage);
            Assert.True(bll.GetModel(id).IsUpload);
        }

        [Fact]
        public void CountsPagesAndHistoryUseTheirTables()
        {
            // Plates 粤E500, 粤E501 and 粤E502 are entered now, 1 min ago and 2 min ago.
            for (int i = 0; i < 3; i++)
                Record("粤E50" + i, Now.AddMinutes(-i), 0);
            Assert.Equal(3, bll.GetTotalCount("InOrOut=0"));
            Assert.Equal(3, bll.GetRecordCount(""));
            int total;
            // Page size 2 and page 1, ordered by Crdtm descending, give the two newest rows, 粤E500
            // then 粤E501; total still reports all 3 rows.
            var page = bll.Get_RecordPage(2, 1, "", out total, "tc_usercrdtm", "Crdtm desc");
            Assert.Equal(3, total);
            Assert.Equal(new[] { "粤E500", "粤E501" }, page.Select(m => m.CarCode));
            // History lives in tc_usercrdtmhistory, empty at this point; one row added there flips
            // IsExistHistory but leaves the main table's list at 3.
            Assert.False(bll.IsExistHistory());
            var history = new BLL.tc_usercrdtmhistory();
            int hid = history.Add(new Model.tc_usercrdtm { CarCode = "粤E599", Crdtm = Now });
            Assert.True(bll.IsExistHistory());
            Assert.Equal("粤E599", history.GetModel(hid).CarCode);
            Assert.Equal(3, bll.GetModelList("").Count);
        }

        [Fact]
        public void AuxiliaryRecordsAreDeletedByPlate()
        {
            var aux = new BLL.tc_usercrdtm_in_auxiliary();
            aux.Add(new Model.tc_usercrdtm_in_auxiliary { CarCode = "粤F600" });
            aux.Add(new Model.tc_usercrdtm_in_auxiliary { CarCode = "无车牌" });
            Assert.Equal("粤F600", aux.GetModelByCarCode("粤F600").CarCode);
            // For the plate string "无车牌" the delete reports true yet the row is still found
            // afterwards, while a normal plate is really removed.
            Assert.True(aux.DeleteByCarCode("无车牌"));
            Assert.NotNull(aux.GetModelByCarCode("无车牌"));
            Assert.True(aux.DeleteByCarCode("粤F600"));
            Assert.Null(aux.GetModelByCarCode("粤F600"));
            int total;
            // Only the "无车牌" row is left, so the page holds a single record.
            Assert.Single(aux.Get_RecordPage(10, 1, "", out total, "tc_usercrdtm_in_auxiliary", "RrecordID"));
        }

        [Fact]
        public void ExitAnomalyIsAddedUpdatedAndDeletedPerChannel()
        {
            var anomaly = new BLL.tc_usercrdtmout_anomaly();
            DateTime inTime = Now.AddHours(-2);
            // Channel 3 carries rule 8, and the plate is given a user record, so the anomaly row
            // can take both from these tables.
            Sql("insert into tc_channel(ChannelID, ChannelName, ChargeRuleID) values (3, '东出口', 8)");
            new BLL.tc_userinfo().Add(new Model.tc_userinfo { UserName = "王五", CarCode = "粤G700" });
            int entry = Record("粤G700", inTime, 0);
            // The added row takes rule 8 from channel 3, the user name from tc_userinfo and the id
            // of the entry with the same plate and entry time.
            Assert.True(anomaly.Add(3, "粤G700", "a.jpg", 0, inTime, Now.AddMinutes(-5), 10m, 1));
            Model.tc_usercrdtmout_anomaly model = anomaly.GetModelByInTime("粤G700", inTime);
            Assert.Equal(8, model.ChargeRuleID);
            Assert.Equal("王五", model.UserName);
            Assert.Equal(entry, model.InRecordId);
            // A second add for the same channel, plate and entry time updates the existing row, so
            // one row remains with the newer amount 12.
            Assert.True(anomaly.Add(3, "粤G700", "b.jpg", 0, inTime, Now.AddMinutes(-4), 12m, 1));
            Assert.Equal(12m, anomaly.GetModelList("").Single().ChargeMoney);

            // Channel 9 has no channel row and the plate has no user or entry, so the row falls
            // back to rule 1, user name "临时用户" and entry id 0.
            Assert.True(anomaly.Add(9, "粤G701", "c.jpg", 0, inTime, Now.AddMinutes(-3), 5m, 1));
            model = anomaly.GetModelByInTime("粤G701", inTime);
            Assert.Equal(1, model.ChargeRuleID);
            Assert.Equal("临时用户", model.UserName);
            Assert.Equal(0, model.InRecordId);

            Assert.Equal(9, anomaly.GetLastModelByCarCode("粤G701").ChannelID);
            // With a channel argument, the last-record lookup only matches that channel; 粤G700
            // exists only on channel 3.
            Assert.Null(anomaly.GetLastModelByCarCode("粤G700", 9));
            Assert.Equal("粤G700", anomaly.GetLastModelByCarCode("粤G700", 3).CarCode);
            // The two anomaly rows sit on channels 3 and 9, and both are returned.
            Assert.Equal(2, anomaly.GetLastModelsOrderByChannel().Count);

            // Deletes need the channel to match as well as the plate and time, so channel 3 misses
            // 粤G701 until channel 9 is given.
            Assert.False(anomaly.DeleteByChannelID(3, "粤G701", inTime));
            Assert.False(anomaly.DeleteByOutCrdtm(3, "粤G701", Now.AddMinutes(-3)));
            Assert.True(anomaly.DeleteByOutCrdtm(9, "粤G701", Now.AddMinutes(-3)));
            // The first call removes the only channel-3 row; the second finds none and returns
            // false.
            Assert.True(anomaly.DeleteLastRecordByChannelID(3));
            Assert.False(anomaly.DeleteLastRecordByChannelID(3));
        }

        [Fact]
        public void UploadRecordsReportMaxFreeBerthAndFlags()
        {
            var upload = new BLL.tc_usercrdtm_shsz_upload();
            // An entry an hour ago and an exit now for one plate; their ids become the
            // InOutRecordID of two upload rows with FreeBerth 12 and 11.
            int first = Record("粤H800", Now.AddHours(-1), 0);
            int second = Record("粤H800", Now, 1);
            upload.Add(new Model.tc_usercrdtm_shsz_upload { InOutRecordID = first, FreeBerth = 12 });
            upload.Add(new Model.tc_usercrdtm_shsz_upload { InOutRecordID = second, FreeBerth = 11 });
            Assert.Equal(second, upload.GetRealMaxInOutRecordID());
            // No upload row is flagged yet, so the "builded" maximum is 0 while the plain maximum
            // is the second id.
            Assert.Equal(0, upload.GetRealMaxInOutRecordIDBuilded());
            Assert.Equal(11, upload.GetFreeBerthByInOutRecordID(second));
            // An id with no upload row reports 0 free berths.
            Assert.Equal(0, upload.GetFreeBerthByInOutRecordID(second + 1));
            int uploadId = upload.GetModelByInOutRecordID(first).RecordID;
            Assert.True(upload.UpdateIsUploadByRecordID(uploadId, true));
            // Once the first row is flagged, the flagged maximum is the first id, and the highest
            // unflagged one is still the second.
            Assert.Equal(first, upload.GetRealMaxInOutRecordIDBuilded());
            Assert.Equal(second, upload.Get_view_sh_upload_inoutrecordsMaxBeforeUploadID(""));
            // This overload takes a where clause instead of an id; after it every row for the
            // plate is flagged, so the unflagged maximum becomes 0 and both rows count as
            // uploaded.
            Assert.True(upload.UpdateIsUploadByRecordID("InOutRecordID=" + second, true));
            Assert.Equal(0, upload.Get_view_sh_upload_inoutrecordsMaxBeforeUploadID("CarCode='粤H800'"));
            Assert.Equal(2, upload.Get_view_sh_upload_inoutrecordsCounts("IsUpload=1"));
        }

        [Fact]
        public void ParkingSpaceCounterMovesWithEntriesAndExits()
        {
            var cw = new BLL.tc_cwnuminfo();
            // Starts with 2 spaces in all, 1 stopped and 1 reserved.
            int id = cw.Add(new Model.tc_cwnuminfo { CountCw = 2, StopedCw = 1, PrepCw = 1 });
            // Argument 0 is an entry: stopped goes from 1 to 2 and reserved from 1 to 0.
            cw.Edit_ParkingNumber(0);
            Model.tc_cwnuminfo model = cw.Get_CwModel();
            Assert.Equal(2, model.StopedCw);
            Assert.Equal(0, model.PrepCw);
            int free;
            // A second entry raises stopped to 3 with only 2 spaces, and the reported free count
            // is 0.
            Assert.True(cw.Edit_ParkingNumber(0, out free));
            Assert.Equal(0, free);
            Assert.Equal(3, cw.GetModel(id).StopedCw);
            // An exit leaves reserved at 0 rather than taking it below zero.
            cw.Edit_ParkingNumber(1);
            Assert.Equal(0, cw.Get_CwModel().PrepCw);
            // Reset to 0 stopped and 2 reserved; an exit then reports 2 free spaces.
            Sql("update tc_cwnuminfo set StopedCw=0, PrepCw=2");
            Assert.True(cw.Edit_ParkingNumber(1, out free));
            Assert.Equal(2, free);
        }
    }
}
