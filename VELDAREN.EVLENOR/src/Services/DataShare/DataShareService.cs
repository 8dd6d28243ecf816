/*
 * Serves lake and water-level data as view-model lists. The data comes from two repositories and
 * from raw SQL against t_evlenor_point_value_record. The lake-list and current-level methods map
 * repository rows one to one. The two history methods load the last three days of PointType 3
 * records into a DataTable and pass it to GetHourlyDataByCategory. That helper turns each lake's
 * or point's readings into one row per whole hour. Every public method catches any exception and
 * returns what it had added so far, so a failure shows up only as a short or empty list.
 */
using System.Data;
using VELDAREN.Core.DBManager;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.EVLENOR.IRepositories;
using VELDAREN.EVLENOR.IServices.DataShare;
using VELDAREN.EVLENOR.ViewModel;

namespace VELDAREN.EVLENOR.Services.DataShare
{
    public class DataShareService : IDataShareService, IDependency
    {
        private readonly ILakesRepository _lakesRepository;
        private readonly IDataPointValueRepository _dataPointValueRepository;
        private readonly IDataPointValueRecordRepository _dataPointValueRecordRepository;
        public DataShareService(ILakesRepository lakesRepository, IDataPointValueRepository dataPointValueRepository, IDataPointValueRecordRepository dataPointValueRecordRepository)
        {
            _lakesRepository = lakesRepository;
            _dataPointValueRepository = dataPointValueRepository;
            _dataPointValueRecordRepository = dataPointValueRecordRepository;
        }

        public List<LakeListVM> GetLakeListData()
        {
            List<LakeListVM> list = new List<LakeListVM>();
            try
            {
                // Builds one LakeListVM per lake returned by GetAll, from its UID, name and code,
                // in repository order.
                var lakes = _lakesRepository.GetAll().ToList();
                foreach (var lake in lakes)
                {
                    list.Add(new LakeListVM(lake.LakesUID, lake.LakesName, lake.LakesCode));
                }
            }
            catch (Exception) { }

            return list;
        }

        public List<LakeCurrentWaterLevelViewModel> GetLakesCurrentWaterLevelData()
        {
            List<LakeCurrentWaterLevelViewModel> list = new List<LakeCurrentWaterLevelViewModel>();
            try
            {
                // Only PointType 3 rows are kept. Each one becomes a current-level entry holding
                // the lake, the value and the reading time.
                var dataPointValues = _dataPointValueRepository.Find(item => item.PointType == 3);
                foreach (var item in dataPointValues)
                {
                    list.Add(new LakeCurrentWaterLevelViewModel(item.LakesUID, item.LakesName, item.PointValue, item.ValueTime));

                }
            }
            catch (Exception) { }
            return list;
        }

        public List<LakeHistoryWaterLevelViewModel> GetLakeHistoryWaterLevelData()
        {
            List<LakeHistoryWaterLevelViewModel> list = new List<LakeHistoryWaterLevelViewModel>();
            try
            {
                // In MySQL, ADDDATE with a plain number adds days, so this keeps records from
                // three days before now onward. The RecordUID DESC order matters later: when
                // several readings share the same time, GetHourlyDataByCategory keeps the one met
                // first, which is the highest RecordUID.
                string sql = @"SELECT
                                     t_evlenor_point_value_record.LakesUID,
                                     t_evlenor_point_value_record.LakesName,
                                     t_evlenor_point_value_record.PointValue, 
                                     t_evlenor_point_value_record.ValueTime
                                    FROM
                                     t_evlenor_point_value_record

                                    WHERE
                                    t_evlenor_point_value_record.ValueTime>=ADDDATE(NOW(),-3) AND
                                     t_evlenor_point_value_record.PointType = 3 
                                    order by RecordUID desc
                                     ";
                DataTable dataPointValues = DBServerProvider.SqlDapper.QueryDataTable(sql, null, CommandType.Text);
                // Grouping by LakesUID gives each lake one row for every hour from its first
                // reading to its last reading.
                var pointValueRecords = GetHourlyDataByCategory(dataPointValues, "ValueTime", "LakesUID");
                foreach (DataRow item in pointValueRecords.Rows)
                {
                    // Every field is read through ToString and then parsed, with DateTime.Parse
                    // using the current culture. A value that fails to parse throws, and the loop
                    // stops there.
                    list.Add(new LakeHistoryWaterLevelViewModel(int.Parse(item["LakesUID"].ToString()), item["LakesName"].ToString(), decimal.Parse(item["PointValue"].ToString()), DateTime.Parse(item["ValueTime"].ToString())));
                }
            }
            catch (Exception) { }
            return list;
        }

        public List<PointHistoryWaterLevelViewModel> GetHistoryWaterLevelData()
        {
            List<PointHistoryWaterLevelViewModel> list = new List<PointHistoryWaterLevelViewModel>();
            try
            {
                // Uses the same three-day PointType 3 window as the lake query. It also selects
                // PointCode and PointUID, which this method needs.
                string sql = @"SELECT
                                     t_evlenor_point_value_record.LakesUID,
                                     t_evlenor_point_value_record.LakesName,
																		 t_evlenor_point_value_record.PointCode,
																		 t_evlenor_point_value_record.PointUID,
                                     t_evlenor_point_value_record.PointValue, 
                                     t_evlenor_point_value_record.ValueTime
                                    FROM
                                     t_evlenor_point_value_record
                                     
                                    WHERE
                                    t_evlenor_point_value_record.ValueTime>=ADDDATE(NOW(),-3) AND
                                     t_evlenor_point_value_record.PointType = 3 
                                    order by PointUID DESC,ValueTime desc";
                DataTable dataPointValues = DBServerProvider.SqlDapper.QueryDataTable(sql, null, CommandType.Text);
                // Grouping by PointUID gives each point its own hourly series, even when several
                // points belong to one lake.
                var pointValueRecords = GetHourlyDataByCategory(dataPointValues, "ValueTime", "PointUID");
                foreach (DataRow item in pointValueRecords.Rows)
                {
                    // PointName is filled from the PointCode column.
                    list.Add(new PointHistoryWaterLevelViewModel()
                    {
                        PointUID = int.Parse(item["PointUID"].ToString()),
                        PointName = item["PointCode"].ToString(),
                        HistoryValue = decimal.Parse(item["PointValue"].ToString()),
                        ValueTime = DateTime.Parse(item["ValueTime"].ToString())
                    });
                }
            }
            catch (Exception) { }
            return list;
        }

        /// <summary>
        /// 保证时间时每个小时的最后一个时间点
        /// 保证分类好与时间点连续性
        /// </summary>
        private static DataTable GetHourlyDataByCategory(DataTable originalTable, string dateTimeColumnName, string categoryColumnName)
        {
            // Null or empty input returns a new DataTable with no columns and no rows, so the
            // callers' loops add nothing.
            if (originalTable == null || originalTable.Rows.Count == 0)
                return new DataTable();

            // 创建新表结构
            DataTable result = originalTable.Clone();

            // 获取所有不同类别
            var categories = originalTable.AsEnumerable()
                .Select(row => row.Field<int>(categoryColumnName))
                .Distinct()
                .ToList();

            // 按类别处理数据
            foreach (var category in categories)
            {
                // The whole table is filtered again for each category, so the work grows with the
                // number of categories times the number of rows.
                var categoryRows = originalTable.AsEnumerable()
                    .Where(row => row.Field<int>(categoryColumnName) == category)
                    .ToList();

                if (categoryRows.Count == 0) continue;

                // The hours run from the earliest reading, rounded down to the hour, up to the
                // latest reading. For example, readings at 10:20 and 12:45 give the hours 10:00,
                // 11:00 and 12:00.
                var timeList = categoryRows.Select(row => row.Field<DateTime>(dateTimeColumnName)).ToList();
                var minTime = timeList.Min();
                var maxTime = timeList.Max();

                // 遍历当前类别的每个小时
                var currentHour = new DateTime(minTime.Year, minTime.Month, minTime.Day, minTime.Hour, 0, 0);
                // The loop compares against the latest reading, so the hour that contains it is
                // still visited: 12:00 <= 12:45 runs, and 13:00 stops. Hours always go upward, so
                // each category's rows come out oldest first whatever the SQL order.
                while (currentHour <= maxTime)
                {
                    // 查找当前小时内的最新记录（包括之前时间点）
                    var bestMatch = categoryRows
                        .Where(row => row.Field<DateTime>(dateTimeColumnName) < currentHour.AddHours(1))
                        .OrderByDescending(row => row.Field<DateTime>(dateTimeColumnName))
                        .FirstOrDefault();

                    // Any reading before the end of the hour is a candidate, so an hour with no
                    // reading repeats the last earlier one. With readings at 10:20 and 12:45, the
                    // 11:00 row carries the 10:20 value. OrderByDescending is stable, so when
                    // readings share the top time, the one earliest in the table wins.
                    if (bestMatch != null)
                    {
                        // 强制使用整点时间
                        // ImportRow copies the row into result, and only the copy takes the whole
                        // hour, so later hours still compare against the reading's own time.
                        result.ImportRow(bestMatch);
                        // The last row in result is the copy that ImportRow just added.
                        result.Rows[result.Rows.Count - 1][dateTimeColumnName] = currentHour;
                    }

                    currentHour = currentHour.AddHours(1);
                }
            }

            // Rows are grouped by category and keep every source column.
            return result;
        }



    }
}
