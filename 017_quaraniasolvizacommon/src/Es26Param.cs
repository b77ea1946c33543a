/*
 * Holds an ES26 device's SNMP variables split into DC, read-write, two limit and trap groups, with
 * the major group kept in the inherited simpleParamInfos.
 */
using System;

namespace quarania.solviza.common
{
    public class Es26Param:CDeviceParam
    {
        public VarSnmpVar[] DCParamInfo;

        public VarSnmpVar[] RWParamInfo;
        public VarSnmpVar[] Limit1ParamInfo;
        public VarSnmpVar[] Limit2ParamInfo;
        public VarSnmpVar[] TrapParamInfo;


        public Es26Param()
        { 
        }

        /// <summary>
        /// Only this overload sets Type to ES26; the parameterless one leaves Type as BaseParam
        /// sets it.
        /// </summary>
        public Es26Param(VarSnmpVar[] majorInfos, VarSnmpVar[] DCParamInfo, VarSnmpVar[] RWParamInfo, VarSnmpVar[] Limit1ParamInfo, VarSnmpVar[] Limit2ParamInfo, VarSnmpVar[] TrapParamInfo)
        {
            this.simpleParamInfos = majorInfos;
            this.DCParamInfo = DCParamInfo;
            this.RWParamInfo = RWParamInfo;
            this.Limit1ParamInfo = Limit1ParamInfo;
            this.Limit2ParamInfo = Limit2ParamInfo;
            this.TrapParamInfo = TrapParamInfo;
            this.Type = SOLVIZATypes.ES26;
        }
    }
}
