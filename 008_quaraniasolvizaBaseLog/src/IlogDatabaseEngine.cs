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
        /// Sets the treatment text of the trap with the given ID; true when the row was changed.
        /// </summary>
        bool trapLogEditRow(int TrapLogID, string treatment);

        int trapLogInsertRow(NlogType.dranorixTrapLogTableRow row);

        int operLogInsertRow(NlogType.dranorixOperLogTableRow row);

        /// <summary>
        /// 获取时间段的内的报警日志
        /// </summary>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="ip">设备地址, empty for all</param>
        /// <param name="level">告警级别, 99 for all</param>
        /// <param name="type">0 all, 1 and 2 the engine's two kinds</param>
        /// <param name="status">0 all, 1 handled, 2 open</param>
        /// <param name="neName">part of the device name, empty for all</param>
        /// <returns>报警日志列表</returns>
        List<NlogType.dranorixTrapLogTableRow> getTrapRowsWithTime(DateTime beginTime, DateTime endTime, string ip, int level, int type, int status, string neName);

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
