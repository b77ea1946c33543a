/*
 * Declares a single callback through which an exception is handed over for display.
 */
using System;
using quarania.solviza.common;
using pduItfc;

namespace quarania.solviza.devBase
{
    #region 传参数所用类 :productParamFillterExceptionShow
    public interface productParamFillterExceptionShow
    {
        void showException(Exception ex);
    }
    #endregion
}
