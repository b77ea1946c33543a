/*
 * Declares one callback that receives an Exception so an implementer can show it.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace quarania.solviza.common
{
    public interface IExceptioner
    {
        void showException(Exception ex);
    }
}
