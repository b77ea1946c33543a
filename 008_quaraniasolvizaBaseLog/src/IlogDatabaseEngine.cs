using System;
using System.Collections.Generic;
using System.Data;

namespace quarania.solviza.BaseLog
{
    /// <summary>
    /// The time-range queries return lists here, whereas the in-memory class returns queues, so the
    /// two cannot be swapped for each other.
    /// </summary>
    public interface ILogDatabaseEngine
    {

        DataSet getLogDataSet();

        /// <summary>
        /// Sets the treatment text of the trap with the given ID and returns the changed row.
        /// </summary>
        DataRow trapLogEditRow(int TrapLogID, string treatment);

        int trapLogInsertRow(NlogType.dranorixTrapLogTableRow row);

        int operLogInsertRow(NlogType.dranorixOperLogTableRow row);

        /// <summary>
        /// 获取时间段的内的报警日志
        /// </summary>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns>报警日志列表</returns>
        List<NlogType.dranorixTrapLogTableRow> getTrapRowsWithTime(DateTime beginTime, DateTime endTime);

        /// <summary>
        /// 获取时间段的内的操作日志
        /// </summary>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns>操作日志列表</returns>
        List<NlogType.dranorixOperLogTableRow> getOperRowsWithTime(DateTime beginTime, DateTime endTime);

        /// <summary>
        /// Returns trap rows rather than a separate parameter row type, so parameter entries share
        /// the alarm record layout.
        /// </summary>
        List<NlogType.dranorixTrapLogTableRow> getParamsRowsWithTime(DateTime beginTime, DateTime endTime);

    }
}
