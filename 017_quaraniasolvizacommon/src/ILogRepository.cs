/*
 * Declares log storage over the NlogType trap and operation row types. It saves rows, edits a
 * trap's treatment text by its ID, and queries by time window, address, level, type, status and
 * element name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NLogType = quarania.solviza.BaseLog.NlogType;

namespace quarania.solviza.common
{
    public interface ILogRepository
    {
        DataSet getLogDataSet();

        bool editTrap(int TrapLogID, string treatment);

        int saveTrap(NLogType.dranorixTrapLogTableRow row);

        int saveOper(NLogType.dranorixOperLogTableRow row);

        List<NLogType.dranorixTrapLogTableRow> findLastTrapsByNum(int num);

        List<NLogType.dranorixTrapLogTableRow> findTraps(DateTime beginTime, DateTime endTime, string ip, int level);


        /// <summary>
        /// Takes the same filters as findTraps, plus type, status and neName.
        /// </summary>
        List<NLogType.dranorixTrapLogTableRow> findTrapsWithNE(DateTime beginTime, DateTime endTime, string ip, int level, int type, int status, string neName);


        List<NLogType.dranorixOperLogTableRow> findOpers(DateTime beginTime, DateTime endTime);

        List<NLogType.dranorixTrapLogTableRow> findParams(DateTime beginTime, DateTime endTime);
    }
}
