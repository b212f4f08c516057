/*
 * Serves queries over parking records: vehicle entry and exit records, camera captures, terminal
 * stop-sign records and temporary-vehicle fee records. Before most filtered queries reach the data
 * layer, the plate segments on the filter are turned into derived search fields. When SearchType
 * equals 快速, BindFilterNumber expands segments 1 to 5 through GetList into every combination of
 * candidate values and stores wildcard patterns in filter.CarNumbersForQuick. Otherwise
 * BuildFilter joins segments 1 to 7 into filter.CarNumber. The filter object is changed in place
 * and then passed on. All queries go through the data-access object of the shared Instance, and
 * because the build steps recompute from the segments, a count call and a page call on the same
 * filter can run in either order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DormeVo.IDAL;
using DormeVo.DALFactory;
using DormeVo.Model;
using System.Collections.ObjectModel;

namespace DormeVo.BLL
{
    /// <summary>
    /// 车场记录查询
    /// </summary>
    public class tc_ParkingRecord
    {
        /// <summary>
        /// The data-access object behind every query in this class; callers that go through
        /// Instance all share this one object.
        /// </summary>
        private readonly Itc_ParkingRecord dal = DataAccess.Createtc_ParkingRecordSrchDao();
        private static tc_ParkingRecord instance;
        /// <summary>
        /// 车场信息查询实体对象
        /// </summary>
        public static tc_ParkingRecord Instance
        {
            // Instance is assigned once by the static constructor, before the type is first used,
            // and only code inside the class can replace it; the class still has its implicit
            // public constructor, so new tc_ParkingRecord() creates a separate object with its own
            // dal.
            get { return tc_ParkingRecord.instance; }
            private set { tc_ParkingRecord.instance = value; }
        }

        static tc_ParkingRecord()
        {
            Instance = new tc_ParkingRecord();
        }
        /// <summary>
        /// 车辆出入场记录，返回总记录数
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public int FindCountByFilterAreaVideoRecord(ParkingRecordFilter filter)
        {
            // A null SearchType, or any value other than 快速, takes the concatenated-plate path,
            // and only 快速 builds the pattern list; either way the filter is modified before the
            // data layer sees it.
            if (filter.SearchType == null || filter.SearchType != (int)SearchType.快速)
            {
                BuildFilter(filter);
            }
            else
            {
                BindFilterNumber(filter);
            }
            // The count and the paged query run the same build step, so a total and its pages come
            // from the same derived plate fields.
            return dal.FindCountByFilterAreaVideoRecord(filter);
        }
        /// <summary>
        /// 车辆出入场记录
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public Collection<AreaVideoRecord> FindByFilterAreaVideoRecord(ParkingRecordFilter filter)
        {

            if (filter.SearchType == null || filter.SearchType != (int)SearchType.快速)
            {
                BuildFilter(filter);
            }
            else
            {
                BindFilterNumber(filter);
            }

            return dal.FindByFilterAreaVideoRecord(filter);
        }

        /// <summary>
        /// This paged overload builds the filter exactly like the count method, so it can be paired
        /// with FindCountByFilterAreaVideoRecord for the total.
        /// </summary>
        public Collection<AreaVideoRecord> FindByFilterAreaVideoRecord(ParkingRecordFilter filter, int pageIndex, int pageSize)
        {
            if (filter.SearchType == null || filter.SearchType != (int)SearchType.快速)
            {
                BuildFilter(filter);
            }
            else
            {
                BindFilterNumber(filter);
            }
            // pageIndex and pageSize go to the data layer unchanged, and no range check is made on
            // them here.
            return dal.FindByFilterAreaVideoRecord(filter, pageIndex, pageSize);
        }
        /// <summary>
        /// 查询摄像机抓拍记录
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Collection<CameraRecord> FindByFilterCameraRecord(ParkingRecordFilter filter, int pageIndex, int pageSize, String groupType)
        {
            if (filter.SearchType == null || filter.SearchType != (int)SearchType.快速)
            {
                BuildFilter(filter);
            }
            else
            {
                BindFilterNumber(filter);
            }
            // groupType is passed through untouched, and the same plate build step runs as in
            // FindCountByFilterCameraRecord, so counts and pages line up for one filter and group
            // type.
            return dal.FindByFilterCameraRecord(filter, pageIndex, pageSize, groupType);
        }

        /// <summary>
        /// 查询摄像机抓拍记录 总记录数
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public int FindCountByFilterCameraRecord(ParkingRecordFilter filter, String groupType)
        {
            if (filter.SearchType == null || filter.SearchType != (int)SearchType.快速)
            {
                BuildFilter(filter);
            }
            else
            {
                BindFilterNumber(filter);
            }
            return dal.FindCountByFilterCameraRecord(filter, groupType);
        }

        /// <summary>
        /// 查询摄像机抓拍记录
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public Collection<CameraRecord> FindByFilterCameraRecord(ParkingRecordFilter filter, String groupType)
        {
            // Unlike the other filter queries here, no build step runs, so filter.CarNumber and
            // filter.CarNumbersForQuick keep whatever values the caller or an earlier call left on
            // the filter.
            return dal.FindByFilterCameraRecord(filter, groupType);
        }

        /// <summary>
        /// 分页查询中间机采集记录
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Collection<TerminalStopSignRecord> FindByFilterTerminalStopSignRecord(ParkingRecordFilter filter, int pageIndex, int pageSize)
        {
            if (filter.SearchType == null || filter.SearchType != (int)SearchType.快速)
            {
                BuildFilter(filter);
            }
            else
            {
                BindFilterNumber(filter);
            }
            // The paged stop-sign query and its count both build the plate fields first, like the
            // camera and entry/exit queries.
            return dal.FindByFilterTerminalStopSignRecord(filter, pageIndex, pageSize);
        }
        /// <summary>
        /// 查询中间机采集记录 总记录数
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public int FindCountByFilterTerminalStopSignRecord(ParkingRecordFilter filter)
        {
            if (filter.SearchType == null || filter.SearchType != (int)SearchType.快速)
            {
                BuildFilter(filter);
            }
            else
            {
                BindFilterNumber(filter);
            }
            return dal.FindCountByFilterTerminalStopSignRecord(filter);
        }
        /// <summary>
        /// 查询中间机采集记录
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public Collection<TerminalStopSignRecord> FindtByFilterTerminalStopSignRecord(ParkingRecordFilter filter)
        {
            if (filter.SearchType == null || filter.SearchType != (int)SearchType.快速)
            {
                BuildFilter(filter);
            }
            else
            {
                BindFilterNumber(filter);
            }
            // This is the unpaged form, so the whole result for the built filter comes back in one
            // collection.
            return dal.FindByFilterTerminalStopSignRecord(filter);
        }
        /// <summary>
        /// 查询车辆出入场记录
        /// </summary>
        /// <param name="carNumber"></param>
        /// <returns></returns>
        public AreaVideoRecord FindAreaVideoRecordByCarNumber(string carNumber)
        {
            // These single-record lookups by plate or sign number skip filter building and pass
            // the string exactly as given.
            return dal.FindAreaVideoRecordByCarNumber(carNumber);
        }
        /// <summary>
        /// 查询摄像机抓拍记录
        /// </summary>
        /// <param name="carNumber"></param>
        /// <returns></returns>
        public CameraRecord FindCameraRecordByCarNumber(string carNumber)
        {
            return dal.FindCameraRecordByCarNumber(carNumber);
        }
        /// <summary>
        /// 查询中间机记录
        /// </summary>
        /// <param name="signNumber"></param>
        /// <returns></returns>
        public TerminalStopSignRecord FindStopSignRecordBySignNumber(string signNumber)
        {
            return dal.FindStopSignRecordBySignNumber(signNumber);
        }
        /// <summary>
        /// 查询临时车交费表记录数
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <returns></returns>
        public int SearchCarFormFeeCount(string sqlWhere)
        {
            // The condition string goes to the data layer as given; SearchCarFormFee and
            // SearchCarFormFeeByFilter take the same kind of string, so one condition can produce
            // a total and its pages.
            return dal.SearchCarFormFeeCount(sqlWhere);
        }

        /// <summary>
        /// 查询临时车交费表记录
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <returns></returns>
        public Collection<UserCrdtm_In> SearchCarFormFee(string sqlWhere)
        {
            return dal.SearchCarFormFee(sqlWhere);
        }

        /// <summary>
        /// 查询临时车交费表记录
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <returns></returns>
        public Collection<UserCrdtm_In> SearchCarFormFeeByFilter(string sqlWhere, int pageIndex, int pageSize)
        {
            // Paging values and the condition are passed through unchanged, and no plate-segment
            // processing applies to fee records.
            return dal.SearchCarFormFeeByFilter(sqlWhere, pageIndex, pageSize);
        }
        /// <summary>
        /// 查询车牌的所有前缀
        /// </summary>
        /// <param name="carNumber"></param>
        /// <returns></returns>
        public List<String> GetList(string carNumber)
        {
            // The result is empty for null, an empty string or "_". Otherwise the input comes
            // first, followed by each value dal.FindByNumber returns, in that order. For example,
            // input "A" with lookups returning "B" and "C" gives ["A", "B", "C"], so the list
            // always has at least one entry for a real segment.
            List<string> list = new List<string>();
            if (!(string.IsNullOrEmpty(carNumber) || "_".Equals(carNumber)))
            {
                list.Add(carNumber);
                // The data layer is queried once for each kept segment, so a quick search makes up
                // to five of these lookups before the main query runs.
                Collection<string> numbers = dal.FindByNumber(carNumber);
                foreach (string number in numbers)
                {
                    list.Add(number);
                }
            }
            return list;
        }
        /// <summary>
        /// 绑定查询条件车牌前号 快速查询
        /// </summary>
        /// <param name="filter"></param>
        private void BindFilterNumber(ParkingRecordFilter filter)
        {
            // carNumbersResult collects one pattern per combination and becomes the filter's new
            // CarNumbersForQuick.
            Collection<string> carNumbersResult = new Collection<string>();
            List<string> carNumbers = new List<string>();
            int len = 0;
            // Only segments that are non-empty and not "_" are kept, in their original order, and
            // len counts them; CarNumber6 and CarNumber7 are not read by this method.
            if (!string.IsNullOrEmpty(filter.CarNumber1) && !"_".Equals(filter.CarNumber1))
            {
                carNumbers.Add(filter.CarNumber1);
                len++;
            }
            if (!string.IsNullOrEmpty(filter.CarNumber2) && !"_".Equals(filter.CarNumber2))
            {
                carNumbers.Add(filter.CarNumber2);
                len++;
            }
            if (!string.IsNullOrEmpty(filter.CarNumber3) && !"_".Equals(filter.CarNumber3))
            {
                carNumbers.Add(filter.CarNumber3);
                len++;
            }
            if (!string.IsNullOrEmpty(filter.CarNumber4) && !"_".Equals(filter.CarNumber4))
            {
                carNumbers.Add(filter.CarNumber4);
                len++;
            }
            if (!string.IsNullOrEmpty(filter.CarNumber5) && !"_".Equals(filter.CarNumber5))
            {
                carNumbers.Add(filter.CarNumber5);
                len++;
            }
            // All five candidate lists start empty, and a list stays empty when its position has
            // no kept segment.
            List<String> candidates1 = new List<string>();
            List<String> candidates2 = new List<string>();
            List<String> candidates3 = new List<string>();
            List<String> candidates4 = new List<string>();
            List<String> candidates5 = new List<string>();
            // Candidate lists are filled in segment order. A skipped segment shifts later ones
            // down, so candidates1 always holds the first segment that was actually entered.
            for (int j = 0; j < carNumbers.Count; j++)
            {
                // Each kept segment is non-empty and not "_", so GetList returns at least that
                // segment; candidatesK is therefore non-empty exactly for K up to len and empty
                // beyond it.
                if (j == 0)
                    candidates1 = GetList(carNumbers[j]);
                else if (j == 1)
                    candidates2 = GetList(carNumbers[j]);
                else if (j == 2)
                    candidates3 = GetList(carNumbers[j]);
                else if (j == 3)
                    candidates4 = GetList(carNumbers[j]);
                else if (j == 4)
                    candidates5 = GetList(carNumbers[j]);
            }
            // Each combination overwrites carNumbers in place. Only the first len positions end up
            // in the pattern, because each pattern loop stops at len.
            for (int a = 0; a < candidates1.Count; a++)
            {
                // This keeps the index writes in range: carNumbers[k] is assigned only inside the
                // loop over candidates k+1, and that loop runs only when k is below len, which is
                // the list's length.
                carNumbers[0] = candidates1[a];
                for (int b = 0; b < candidates2.Count; b++)
                {
                    carNumbers[1] = candidates2[b];
                    for (int c = 0; c < candidates3.Count; c++)
                    {
                        carNumbers[2] = candidates3[c];
                        for (int d = 0; d < candidates4.Count; d++)
                        {
                            carNumbers[3] = candidates4[d];
                            for (int e = 0; e < candidates5.Count; e++)
                            {
                                carNumbers[4] = candidates5[e];
                                // A pattern puts "%" before each of the len current values and one
                                // more at the end, so the values "A" and "12" give "%A%12%".
                                StringBuilder pattern = new StringBuilder();
                                for (int i = 0; i < len; i++)
                                {
                                    pattern.Append("%");
                                    pattern.Append(carNumbers[i]);
                                }
                                if (pattern.Length > 0)
                                    pattern.Append("%");
                                carNumbersResult.Add(pattern.ToString());
                            }
                            // Each Count == 0 check sits one level below the last filled list, so
                            // exactly one pattern is added per full combination at the deepest
                            // filled level; loops over empty lists never run their bodies.
                            if (candidates5.Count == 0)
                            {
                                StringBuilder pattern = new StringBuilder();
                                for (int i = 0; i < len; i++)
                                {
                                    pattern.Append("%");
                                    pattern.Append(carNumbers[i]);
                                }
                                if (pattern.Length > 0)
                                    pattern.Append("%");
                                carNumbersResult.Add(pattern.ToString());
                            }
                        }
                        if (candidates4.Count == 0)
                        {
                            StringBuilder pattern = new StringBuilder();
                            for (int i = 0; i < len; i++)
                            {
                                pattern.Append("%");
                                pattern.Append(carNumbers[i]);
                            }
                            if (pattern.Length > 0)
                                pattern.Append("%");
                            carNumbersResult.Add(pattern.ToString());
                        }
                    }
                    if (candidates3.Count == 0)
                    {
                        StringBuilder pattern = new StringBuilder();
                        for (int i = 0; i < len; i++)
                        {
                            pattern.Append("%");
                            pattern.Append(carNumbers[i]);
                        }
                        if (pattern.Length > 0)
                            pattern.Append("%");
                        carNumbersResult.Add(pattern.ToString());
                    }
                }
                // Example with two segments, candidates1 ["A", "A2"] and candidates2 ["B"]: the
                // candidates3 check inside the b loop emits "%A%B%" and then "%A2%B%", and this
                // block is skipped because candidates2 is not empty. With two by three candidates
                // there would be six patterns.
                if (candidates2.Count == 0)
                {
                    StringBuilder pattern = new StringBuilder();
                    for (int i = 0; i < len; i++)
                    {
                        pattern.Append("%");
                        pattern.Append(carNumbers[i]);
                    }
                    if (pattern.Length > 0)
                        pattern.Append("%");
                    carNumbersResult.Add(pattern.ToString());
                }
            }
            // The previous CarNumbersForQuick is replaced, not extended; if no segment was
            // entered, candidates1 is empty and an empty collection is stored.
            filter.CarNumbersForQuick = carNumbersResult;
        }
        /// <summary>
        /// 构造查询条件，模糊查询
        /// </summary>
        /// <param name="filter"></param>
        private void BuildFilter(ParkingRecordFilter filter)
        {
            StringBuilder builder = new StringBuilder();
            // Segments 1 to 7 are joined in order, skipping empty ones and "_", so "A", "_" and
            // "12" give "A12".
            if (!string.IsNullOrEmpty(filter.CarNumber1) && filter.CarNumber1 != "_")
                builder.Append(filter.CarNumber1);
            if (!string.IsNullOrEmpty(filter.CarNumber2) && filter.CarNumber2 != "_")
                builder.Append(filter.CarNumber2);
            if (!string.IsNullOrEmpty(filter.CarNumber3) && filter.CarNumber3 != "_")
                builder.Append(filter.CarNumber3);
            if (!string.IsNullOrEmpty(filter.CarNumber4) && filter.CarNumber4 != "_")
                builder.Append(filter.CarNumber4);
            if (!string.IsNullOrEmpty(filter.CarNumber5) && filter.CarNumber5 != "_")
                builder.Append(filter.CarNumber5);
            if (!string.IsNullOrEmpty(filter.CarNumber6) && filter.CarNumber6 != "_")
                builder.Append(filter.CarNumber6);
            if (!string.IsNullOrEmpty(filter.CarNumber7) && filter.CarNumber7 != "_")
                builder.Append(filter.CarNumber7);
            string number = builder.ToString();
            // CarNumber is written only when at least one segment was kept; otherwise it keeps its
            // earlier value instead of being cleared.
            if (!string.IsNullOrEmpty(number))
                filter.CarNumber = builder.ToString();
        }
        /// <summary>
        /// 構造查詢條件 車牌rela
        /// </summary>
        /// <param name="filter"></param>
        private void BuilderFilterByQuickSearch(ParkingRecordFilter filter)
        {
            Collection<String> carNumbers = new Collection<string>();
            if (!string.IsNullOrEmpty(filter.CarNumber1) && !"_".Equals(filter.CarNumber1))
                carNumbers.Add(filter.CarNumber1);
            if (!string.IsNullOrEmpty(filter.CarNumber2) && !"_".Equals(filter.CarNumber2))
                carNumbers.Add(filter.CarNumber2);
            if (!string.IsNullOrEmpty(filter.CarNumber3) && !"_".Equals(filter.CarNumber3))
                carNumbers.Add(filter.CarNumber3);
            if (!string.IsNullOrEmpty(filter.CarNumber4) && !"_".Equals(filter.CarNumber4))
                carNumbers.Add(filter.CarNumber4);
            if (!string.IsNullOrEmpty(filter.CarNumber5) && !"_".Equals(filter.CarNumber5))
                carNumbers.Add(filter.CarNumber5);
            if (!string.IsNullOrEmpty(filter.CarNumber6) && !"_".Equals(filter.CarNumber6))
                carNumbers.Add(filter.CarNumber6);
            if (!string.IsNullOrEmpty(filter.CarNumber7) && !"_".Equals(filter.CarNumber7))
                carNumbers.Add(filter.CarNumber7);
            Collection<String> carNumbersForQuick = new Collection<string>();
            if (carNumbers.Count == 4)
            {
                StringBuilder pattern1 = new StringBuilder();
                pattern1.Append(carNumbers[0]);
                pattern1.Append("_");
                pattern1.Append(carNumbers[1]);
                pattern1.Append(carNumbers[2]);
                pattern1.Append(carNumbers[3]);
                carNumbersForQuick.Add(pattern1.ToString());
                StringBuilder pattern2 = new StringBuilder();
                pattern2.Append(carNumbers[0]);
                pattern2.Append(carNumbers[1]);
                pattern2.Append("_");
                pattern2.Append(carNumbers[2]);
                pattern2.Append(carNumbers[3]);
                carNumbersForQuick.Add(pattern2.ToString());
                StringBuilder pattern3 = new StringBuilder();
                pattern3.Append(carNumbers[0]);
                pattern3.Append(carNumbers[1]);
                pattern3.Append(carNumbers[2]);
                pattern3.Append("_");
                pattern3.Append(carNumbers[3]);
                carNumbersForQuick.Add(pattern3.ToString());
                StringBuilder pattern4 = new StringBuilder();
                foreach (var segment in carNumbers)
                {
                    pattern4.Append(segment);
                }
                carNumbersForQuick.Add(pattern4.ToString());
            }
            if (carNumbers.Count == 3)
            {
                StringBuilder pattern1 = new StringBuilder();
                pattern1.Append(carNumbers[0]);
                pattern1.Append("___");
                pattern1.Append(carNumbers[1]);
                pattern1.Append(carNumbers[2]);
                carNumbersForQuick.Add(pattern1.ToString());
                StringBuilder pattern2 = new StringBuilder();
                pattern2.Append(carNumbers[0]);
                pattern2.Append("__");
                pattern2.Append(carNumbers[1]);
                pattern2.Append(carNumbers[2]);
                carNumbersForQuick.Add(pattern2.ToString());
                StringBuilder pattern3 = new StringBuilder();
                pattern3.Append(carNumbers[0]);
                pattern3.Append("_");
                pattern3.Append(carNumbers[1]);
                pattern3.Append(carNumbers[2]);
                carNumbersForQuick.Add(pattern3.ToString());
                StringBuilder pattern4 = new StringBuilder();
                pattern4.Append(carNumbers[0]);
                pattern4.Append("__");
                pattern4.Append(carNumbers[1]);
                pattern4.Append("_");
                pattern4.Append(carNumbers[2]);
                carNumbersForQuick.Add(pattern4.ToString());
                StringBuilder pattern5 = new StringBuilder();
                pattern5.Append(carNumbers[0]);
                pattern5.Append("_");
                pattern5.Append(carNumbers[1]);
                pattern5.Append("__");
                pattern5.Append(carNumbers[2]);
                carNumbersForQuick.Add(pattern5.ToString());
                StringBuilder pattern6 = new StringBuilder();
                pattern6.Append(carNumbers[0]);
                pattern6.Append(carNumbers[1]);
                pattern6.Append("___");
                pattern6.Append(carNumbers[2]);
                carNumbersForQuick.Add(pattern6.ToString());
                StringBuilder pattern7 = new StringBuilder();
                pattern7.Append(carNumbers[0]);
                pattern7.Append(carNumbers[1]);
                pattern7.Append("__");
                pattern7.Append(carNumbers[2]);
                carNumbersForQuick.Add(pattern7.ToString());
                StringBuilder pattern8 = new StringBuilder();
                pattern8.Append(carNumbers[0]);
                pattern8.Append(carNumbers[1]);
                pattern8.Append("_");
                pattern8.Append(carNumbers[2]);
                carNumbersForQuick.Add(pattern8.ToString());
                StringBuilder pattern9 = new StringBuilder();
                pattern9.Append(carNumbers[0]);
                pattern9.Append(carNumbers[1]);
                pattern9.Append(carNumbers[2]);
                carNumbersForQuick.Add(pattern9.ToString());
            }
            if (carNumbers.Count == 2)
            {
                StringBuilder pattern1 = new StringBuilder();
                pattern1.Append(carNumbers[0]);
                pattern1.Append("____");
                pattern1.Append(carNumbers[1]);
                carNumbersForQuick.Add(pattern1.ToString());
                StringBuilder pattern2 = new StringBuilder();
                pattern2.Append(carNumbers[0]);
                pattern2.Append("___");
                pattern2.Append(carNumbers[1]);
                carNumbersForQuick.Add(pattern2.ToString());
                StringBuilder pattern3 = new StringBuilder();
                pattern3.Append(carNumbers[0]);
                pattern3.Append("__");
                pattern3.Append(carNumbers[1]);
                carNumbersForQuick.Add(pattern3.ToString());
                StringBuilder pattern4 = new StringBuilder();
                pattern4.Append(carNumbers[0]);
                pattern4.Append("_");
                pattern4.Append(carNumbers[1]);
                carNumbersForQuick.Add(pattern4.ToString());
                StringBuilder pattern5 = new StringBuilder();
                pattern5.Append(carNumbers[0]);
                pattern5.Append(carNumbers[1]);
                carNumbersForQuick.Add(pattern5.ToString());
            }
            filter.CarNumbersForQuick = carNumbersForQuick;
        }
        /// <summary>
        /// 查询车场停车数
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <returns></returns>
        public int FindParkingCount(string sqlWhere)
        {
            // The condition string reaches the data layer as given, like the fee queries.
            return dal.FindParkingCount(sqlWhere);
        }
        public string FindParkingNoByRealParkingId(string id)
        {
           // The id string is handed to the data layer unchanged.
           return dal.FindParkingNoByRealParkingId(id);
        }
    }
}
