/*
 * Offers trap and operation log calls named like those of ILogDatabaseEngine, but without any
 * storage: each method ignores its arguments and returns a fixed value. It does not implement that
 * interface, and its return types differ, a DataRow instead of bool and queues instead of lists.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace quarania.solviza.BaseLog
{
    /// <summary>
    /// 没有数据库连接的类，通知在内存进行
    /// </summary>
    public class VirtualILogDatabaseEngine
    {
        public DataRow trapLogEditRow(int TrapLogID, string treatment)
        {
            return null;
            
        }

        /// <summary>
        /// Returns 0 for any row.
        /// </summary>
        public int trapLogInsertRow(NlogType.dranorixTrapLogTableRow row)
        {
            return 0;
             
        }

        /// <summary>
        /// 获取时间段的内的报警日志
        /// </summary>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns>报警日志队列</returns>
        public Queue<NlogType.dranorixTrapLogTableRow> getTrapRowsWithTime(DateTime beginTime, DateTime endTime)
        {
            // Returns null rather than an empty queue, so callers must check for it.
            return null;

        }

        /// <summary>
        /// 获取时间段的内的操作日志
        /// </summary>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns>操作日志队列</returns>
        public Queue<NlogType.dranorixOperLogTableRow> getOperRowsWithTime(DateTime beginTime, DateTime endTime)
        {
            return null;
            
        }

    }
}
