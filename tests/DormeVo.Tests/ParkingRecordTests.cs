/*
 * Searches parking records through the shared BLL.tc_ParkingRecord instance across area video,
 * camera and stop-sign tables, plus fee and parking-lot queries. The constructor seeds four plates
 * one minute apart into each of the three record tables, with camera rows alternating "in" and
 * "out" and stop-sign numbers alternating T0 and T1 by index. The filter object is both input and
 * output: searching fills in its joined plate text and quick-search patterns, which the tests read
 * back. Result lists come newest first, and paging takes the page index before the page size.
 */
using System;
using System.Linq;
using DormeVo.Model;
using Xunit;
using BLL = DormeVo.BLL;

namespace DormeVo.Tests
{
    public class ParkingRecordTests : DbTest
    {
        /// <summary>
        /// Instance is a single shared object, not created per test.
        /// </summary>
        private readonly BLL.tc_ParkingRecord search = BLL.tc_ParkingRecord.Instance;
        /// <summary>
        /// A fixed base time keeps the seeded RecordTime values predictable for the time
        /// assertions.
        /// </summary>
        private static readonly DateTime At = new DateTime(2026, 12, 14, 8, 0, 0);

        public ParkingRecordTests() : base("AreaVideoRecord", "CameraRecord", "TerminalStopSignRecord", "tc_usercrdtm_in", "tc_parkinglot")
        {
            string[] plates = { "粤A12345", "粤AX123", "粤B5612", "京A77" };
            for (int i = 0; i < plates.Length; i++)
            {
                // Plate i is recorded at At plus i minutes: 粤A12345 at +0, 粤AX123 at +1, 粤B5612 at
                // +2 and 京A77 at +3.
                Sql(string.Format("insert into AreaVideoRecord(CarNumber, RecordTime) values ('{0}', '{1:yyyy-MM-dd HH:mm:ss}')", plates[i], At.AddMinutes(i)));
                // Even indexes are "in" and odd ones "out", so 粤A12345 and 粤B5612 are entries and
                // 粤AX123 and 京A77 are exits.
                Sql(string.Format("insert into CameraRecord(CarNumber, GroupType, RecordTime) values ('{0}', '{1}', '{2:yyyy-MM-dd HH:mm:ss}')", plates[i], i % 2 == 0 ? "in" : "out", At.AddMinutes(i)));
                Sql(string.Format("insert into TerminalStopSignRecord(SignNumber, CarNumber, RecordTime) values ('T{0}', '{1}', '{2:yyyy-MM-dd HH:mm:ss}')", i % 2, plates[i], At.AddMinutes(i)));
            }
        }

        [Fact]
        public void FuzzySearchJoinsTheSegments()
        {
            // The segments "A", "_" and "12" are joined with the underscore dropped, giving "A12",
            // which only 粤A12345 contains.
            ParkingRecordFilter filter = new ParkingRecordFilter { CarNumber1 = "A", CarNumber2 = "_", CarNumber3 = "12" };
            Assert.Equal(1, search.FindCountByFilterAreaVideoRecord(filter));
            Assert.Equal("A12", filter.CarNumber);
            Assert.Equal("粤A12345", search.FindByFilterAreaVideoRecord(filter, 1, 10).Single().CarNumber);
            Assert.Single(search.FindByFilterAreaVideoRecord(filter));
            ParkingRecordFilter all = new ParkingRecordFilter();
            // An empty filter matches all four rows; newest first they are 京A77, 粤B5612, 粤AX123,
            // 粤A12345, so page 2 of size 2 holds the last two.
            Assert.Equal(new[] { "粤AX123", "粤A12345" }, search.FindByFilterAreaVideoRecord(all, 2, 2).Select(r => r.CarNumber));
        }

        [Fact]
        public void QuickSearchExpandsPrefixesAndAllowsCharactersBetween()
        {
            // "粤" comes back with the two longer prefixes "粤A" and "粤B" that the seeded 粤 plates
            // start with; "_" expands to nothing.
            Assert.Equal(new[] { "粤", "粤A", "粤B" }, search.GetList("粤"));
            Assert.Empty(search.GetList("_"));
            // Quick search places wildcards between the segments, giving a set of LIKE patterns
            // that includes "%粤A%A%12%"; together they match both 粤A12345 and 粤AX123.
            ParkingRecordFilter filter = new ParkingRecordFilter { SearchType = (int)SearchType.快速, CarNumber1 = "粤", CarNumber2 = "A", CarNumber3 = "12" };
            Assert.Equal(2, search.FindCountByFilterAreaVideoRecord(filter));
            Assert.Contains("%粤A%A%12%", filter.CarNumbersForQuick);
            Assert.Equal(new[] { "粤AX123", "粤A12345" }, search.FindByFilterAreaVideoRecord(filter).Select(r => r.CarNumber));
            // Without a search type the segments are joined into "粤A12", which matches only
            // 粤A12345.
            filter.SearchType = null;
            Assert.Equal(1, search.FindCountByFilterAreaVideoRecord(filter));
        }

        [Fact]
        public void CameraAndStopSignSearches()
        {
            ParkingRecordFilter filter = new ParkingRecordFilter { CarNumber1 = "粤" };
            // Among the three 粤 plates, 粤A12345 and 粤B5612 are "in" and only 粤AX123 is "out"; an
            // empty direction returns all three.
            Assert.Equal(2, search.FindCountByFilterCameraRecord(filter, "in"));
            Assert.Equal("粤AX123", search.FindByFilterCameraRecord(filter, 1, 5, "out").Single().CarNumber);
            Assert.Equal(3, search.FindByFilterCameraRecord(filter, "").Count);
            Assert.Equal("out", search.FindCameraRecordByCarNumber("粤AX123").GroupType);
            Assert.Null(search.FindCameraRecordByCarNumber("粤Z1"));

            Assert.Equal(3, search.FindCountByFilterTerminalStopSignRecord(filter));
            // Page 1 of size 1 is the newest 粤 stop-sign row, 粤B5612 at +2 minutes.
            Assert.Equal("粤B5612", search.FindByFilterTerminalStopSignRecord(filter, 1, 1).Single().CarNumber);
            Assert.Equal(3, search.FindtByFilterTerminalStopSignRecord(filter).Count);
            // T1 is on 粤AX123 (+1) and 京A77 (+3); the later record is returned.
            Assert.Equal("京A77", search.FindStopSignRecordBySignNumber("T1").CarNumber);
            Assert.Equal(At.AddMinutes(1), search.FindAreaVideoRecordByCarNumber("粤AX123").RecordTime);
        }

        [Fact]
        public void FeeAndParkingLotSearches()
        {
            // Plates 粤F0, 粤F1 and 粤F2 are charged 0, 1 and 2, one minute apart.
            for (int i = 0; i < 3; i++)
                Sql(string.Format("insert into tc_usercrdtm_in(CarCode, UserName, Crdtm, ChargeMoney) values ('粤F{0}', '临时用户', '{1:yyyy-MM-dd HH:mm:ss}', {0})", i, At.AddMinutes(i)));
            Sql("insert into tc_parkinglot(RealParkingId, ParkingNo) values ('R-9', 'P009')");
            // Only 粤F1 and 粤F2 have ChargeMoney above 0, listed newest first.
            Assert.Equal(2, search.SearchCarFormFeeCount("ChargeMoney>0"));
            Assert.Equal(new[] { "粤F2", "粤F1" }, search.SearchCarFormFee("ChargeMoney>0").Select(m => m.CarCode));
            // Page 2 of size 2 over the three rows, newest first, leaves only 粤F0.
            Assert.Equal("粤F0", search.SearchCarFormFeeByFilter("", 2, 2).Single().CarCode);
            // The count matches the three tc_usercrdtm_in rows, not the single parking-lot row or
            // the four-row record tables.
            Assert.Equal(3, search.FindParkingCount(""));
            Assert.Equal("P009", search.FindParkingNoByRealParkingId("R-9"));
            // An unknown real parking id gives an empty string, not null.
            Assert.Equal("", search.FindParkingNoByRealParkingId("R-8"));
        }
    }
}
