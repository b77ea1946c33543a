/*
 * Reads status values from an optical amplifier card over SNMP. The constructor does two things.
 * It puts four scalar variables into one request PDU as null bindings, with the card's physical
 * index as the instance. It also prepares column variables for the input-power, pump-laser and
 * output-power tables. getPmWithTabIndex maps a tab number to a parameter model.
 * getPmWithModelNumber queries the device only for BASIC. It packs the scalars and the three
 * tables into a DevParams stored on the device. Each new instance replaces the static me and the
 * two static OID strings.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;
using adventnet.snmp.snmp2;
using ParmsBean = quarania.solviza.common.CDataBasePropery.ParmsBean;

namespace fentaRia
{
    public class EDFAPrevailSnmp : WosBaseSnmp
    {
        public VarSnmpVar[] mjVariables;
        public VarSnmpVar[] inputTbVars;
        public VarSnmpVar[] pumpTbVars;
        public VarSnmpVar[] outTbVars;
        SnmpTableInfo InputTbInfo;
        SnmpTableInfo pumpTbInfo;
        SnmpTableInfo outTbInfo;
        SnmpPDU majorVarPdu;
        /// <summary>
        /// Set from the MIB tree by every constructor call, so all instances share the value
        /// written by the latest one.
        /// </summary>
        private static string heOpAmpUnitOnOffControl;
        private static string heOpAmpUnitOptAtt;
        
        # region
        /// <summary>
        /// Points at the most recently constructed instance.
        /// </summary>
        public static EDFAPrevailSnmp me;
        # endregion
        
        public EDFAPrevailSnmp(string phsicIndex, int pSlotIndex)
            : base(phsicIndex,pSlotIndex)
        {
            heOpAmpUnitOnOffControl = wos4kpSnmp.myMibTree.getSnmpOID("heOpAmpUnitOnOffControl").ToString();
            heOpAmpUnitOptAtt = wos4kpSnmp.myMibTree.getSnmpOID("heOpAmpUnitOptAtt").ToString();
            // These sizes must equal the number of variables the constructor assigns below: 4, 1,
            // 3 and 1. Adding a variable without growing its array throws
            // IndexOutOfRangeException.
            mjVariables = new VarSnmpVar[4];
            inputTbVars = new VarSnmpVar[1];
            pumpTbVars = new VarSnmpVar[3];
            outTbVars = new VarSnmpVar[1];
            majorVarPdu = new SnmpPDU();

            // index is increased only in each AddNull call. This keeps the PDU bindings in the
            // same order as mjVariables.
            Int32 index = 0;
            this.mjVariables[index] = new VarSnmpVar( new ParmsBean(entPhysicalSerialNum), this.phyIndex_Mdule);
            this.majorVarPdu.AddNull(this.mjVariables[index++].FullSnmpOid);
            ParmsBean parm = (ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];
            // The bean is the shared object from pHash, so this change is seen by every holder of
            // it. Starting from ParamOrignalOID means repeated construction does not stack
            // suffixes.
            parm.ParamMibOID = parm.ParamOrignalOID;
            this.mjVariables[index] = new VarSnmpVar(parm, this.phyIndex_Mdule, VarSnmpVar.ToValueModes.DIVIDE_ONE_VALUE, true);
            // Registers the variable under its MIB name so it can be looked up by name through
            // pmsHashTb.
            this.pmsHashTb.Add("heCommonTemperature", this.mjVariables[index]);
            this.majorVarPdu.AddNull(this.mjVariables[index++].FullSnmpOid);
            this.mjVariables[index] = new VarSnmpVar( new ParmsBean(heOpAmpUnitOnOffControl), this.phyIndex_Mdule, VarSnmpVar.ToValueModes.DIVIDE_ONE_VALUE, true);
            this.pmsHashTb.Add("heOpAmpUnitOnOffControl", this.mjVariables[index]);
            this.majorVarPdu.AddNull(this.mjVariables[index++].FullSnmpOid);
            // The bean also receives 0.1f, the .NET format string F1 (one decimal place) and the
            // unit dB.
            this.mjVariables[index] = new VarSnmpVar( new ParmsBean(heOpAmpUnitOptAtt, true, 0.1f, "F1", "dB"), this.phyIndex_Mdule, VarSnmpVar.ToValueModes.DIVIDE_ONE_VALUE, true);
            this.pmsHashTb.Add("heOpAmpUnitOptAtt", this.mjVariables[index]);
            this.majorVarPdu.AddNull(this.mjVariables[index++].FullSnmpOid);

            index = 0;
            parm = (ParmsBean)wos4kpSnmp.pHash["heOpAmpInputPower"];
            // Table columns get the physical index appended to the column OID, and oidEndChar is
            // passed as the instance. Scalars instead pass phyIndex_Mdule directly.
            parm.ParamMibOID = parm.ParamOrignalOID + this.phyIndex_Mdule;
            this.inputTbVars[index++] = new VarSnmpVar(parm, oidEndChar, VarSnmpVar.ToValueModes.DIVIDE_ONE_VALUE, true);

            index = 0;
            parm = (ParmsBean)wos4kpSnmp.pHash["heOpAmpLaserTemp"];
            parm.ParamMibOID = parm.ParamOrignalOID + this.phyIndex_Mdule;
            this.pumpTbVars[index++] = new VarSnmpVar(parm, oidEndChar, VarSnmpVar.ToValueModes.DIVIDE_ONE_VALUE, true);
            parm = (ParmsBean)wos4kpSnmp.pHash["heOpAmpLaserBiasCurrent"];
            parm.ParamMibOID = parm.ParamOrignalOID + this.phyIndex_Mdule;
            this.pumpTbVars[index++] = new VarSnmpVar(parm, oidEndChar, VarSnmpVar.ToValueModes.DIVIDE_ONE_VALUE, true);
            parm = (ParmsBean)wos4kpSnmp.pHash["heOpAmpLaserTECCurrent"];
            parm.ParamMibOID = parm.ParamOrignalOID + this.phyIndex_Mdule;
            this.pumpTbVars[index++] = new VarSnmpVar(parm, oidEndChar, VarSnmpVar.ToValueModes.DIVIDE_ONE_VALUE, true);

            index = 0;
            parm = (ParmsBean)wos4kpSnmp.pHash["heOpAmpOutputPower"];
            parm.ParamMibOID = parm.ParamOrignalOID + this.phyIndex_Mdule;
            this.outTbVars[index++] = new VarSnmpVar(parm, oidEndChar, VarSnmpVar.ToValueModes.DIVIDE_ONE_VALUE, true);

            EDFAPrevailSnmp.me = this;
        }
        /// <summary>
        /// Tab 0 and any unknown tab give BASIC, and tab 1 gives EXTEND. Tab 2 runs CONFIG and then
        /// returns STATUS. Only BASIC sends requests, so tabs 1 and 2 return a DevParams rebuilt
        /// from the values already held.
        /// </summary>
        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            switch (tabIndex) {
               case 0:
                    {
                        return this.getPmWithModelNumber(ParamModel.BASIC);
                    }
               case 1:
                    {
                        return this.getPmWithModelNumber(ParamModel.EXTEND);
                    }
               case 2:
                    this.getPmWithModelNumber(ParamModel.CONFIG);
                    return this.getPmWithModelNumber(ParamModel.STATUS);
               default:
                    {
                        return this.getPmWithModelNumber(ParamModel.BASIC);
                    }
            }
        }
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            try
            {
            if (mDel == ParamModel.BASIC)
            {
                // Sends the prebuilt scalar PDU using the read-only community.
                SnmpPDU sendMsg = SnmpEngine.createMajorPDU(this.thisDev.mNetAddress, this.majorVarPdu, this.thisDev.ROCommunity, this.snmpVersion);
                SnmpPDU rec = this.sver.SyncSendSnmpPdu(sendMsg);
                // A null reply means the scalar request failed. The exception leaves the method
                // before any table is read and before thisDev.Pm is replaced.
                if (rec == null)
                {
                    throw new Exception("paramGetException,Failed!");
                }
                SnmpEngine.ParseBasicVars(this.mjVariables, rec);
                for (int i = 0; i < this.mjVariables.Length; i++)
                {
                    // Each parsed scalar whose withNoThreashold flag is set goes on to
                    // getSubVarsWithTagInfo.
                    if (this.mjVariables[i].withNoThreashold)
                    {
                        this.getSubVarsWithTagInfo(this.mjVariables[i]);
                    }
                }
                // Each table takes two steps. ParseTableVars first reads the table to find its
                // RowNum. A second request then asks for the status cells of that many rows, and
                // its bindings are stored as StatusTableCells.
                sendMsg = SnmpEngine.creatTablePDU(this.thisDev.mNetAddress, this.inputTbVars, this.thisDev.ROCommunity, this.snmpVersion);
                // The previous info object is passed in and the result replaces it. On the first
                // BASIC call the field is still null.
                this.InputTbInfo = SnmpEngine.ParseTableVars(sendMsg, this.InputTbInfo, this.sver);
                int rowNum = this.InputTbInfo.RowNum;
                sendMsg = SnmpEngine.createStatusParamTablePDU(this.thisDev.mNetAddress, this.inputTbVars, this.thisDev.ROCommunity, this.snmpVersion, rowNum);
                rec = this.sver.SyncSendSnmpPdu(sendMsg);
                this.InputTbInfo.StatusTableCells = rec.VariableBindings;
                sendMsg = SnmpEngine.creatTablePDU(this.thisDev.mNetAddress, this.pumpTbVars, this.thisDev.ROCommunity, this.snmpVersion);
                this.pumpTbInfo = SnmpEngine.ParseTableVars(sendMsg, this.pumpTbInfo, this.sver);
                rowNum = this.pumpTbInfo.RowNum;
                sendMsg = SnmpEngine.createStatusParamTablePDU(this.thisDev.mNetAddress, this.pumpTbVars, this.thisDev.ROCommunity, this.snmpVersion, rowNum);
                rec = this.sver.SyncSendSnmpPdu(sendMsg);
                this.pumpTbInfo.StatusTableCells = rec.VariableBindings;
                sendMsg = SnmpEngine.creatTablePDU(this.thisDev.mNetAddress, this.outTbVars, this.thisDev.ROCommunity, this.snmpVersion);
                this.outTbInfo = SnmpEngine.ParseTableVars(sendMsg, this.outTbInfo, this.sver);
                rowNum = this.outTbInfo.RowNum;
                sendMsg = SnmpEngine.createStatusParamTablePDU(this.thisDev.mNetAddress, this.outTbVars, this.thisDev.ROCommunity, this.snmpVersion, rowNum);
                rec = this.sver.SyncSendSnmpPdu(sendMsg);
                this.outTbInfo.StatusTableCells = rec.VariableBindings;
            }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Before the first successful BASIC call, the three table infos here are null.
            this.thisDev.Pm = new DevParams(this.mjVariables, this.InputTbInfo, this.pumpTbInfo, this.outTbInfo);
            return this.thisDev.Pm;
        }
    }
}
