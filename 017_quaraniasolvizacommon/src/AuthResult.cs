/*
 * Lists four authentication outcomes, numbered from zero, with SUCCESS as 0.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace quarania.solviza.common
{
    [Serializable]
    public enum AuthResult
    {
        SUCCESS,
        USER_NOT_EXIST,
        PASSWD_NOT_MATCH,
        USER_ALREADYLOGIN,

    }
}
