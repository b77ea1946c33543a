/*
 * Reads the state of one transmitter over SNMP and packages it as a device parameter set. The
 * constructor builds three groups of variables: eight single-value ("major") variables, four
 * input-table columns and six output-table columns. It also prepares one reusable request holding
 * the major OIDs. getPmWithModelNumber sends that request, reads both tables, then stores the
 * combined result in thisDev.Pm. getPmWithTabIndex maps a UI tab number onto a parameter model.
 */
using System;



using adventnet.snmp.snmp2;

using fentaRia;

using quarania.solviza.common;

using quarania.solviza.wosBaseApp;

using quarania.solviza.devBase;
using System.Windows.Forms;
using quarania.solviza.idb;

namespace fentaRia
{
  /// <summary>
  /// 发射机SNMP方式类。
  /// </summary>
  public class TransmitterSnmpPrevailPro : WosBaseSnmp, Dsnmp
  {
    /// <summary>
    /// Single-value variables read in one request; their order must match the AddNull order in
    /// majorVarPdu.
    /// </summary>
    public VariableSnmpVar[] mjVariables;
    /// <summary>
    /// Input-table columns; each column OID gets physicalIndex1 appended, and physicalIndex2 is
    /// passed as the row index.
    /// </summary>
    public VariableSnmpVar[] cTbInputVariables;
    public VariableSnmpVar[] cTbOutputVariables;
    private static string heCommonTemperature = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2";
    private static string heOpTxUnitStatusControl = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.1.1.33";
    private static string heOpTxUnitRFLevelDriveStatus = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.1.1.34";
    private static string heOpTxUnitChannelNo = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.1.1.102";
    private static string inputADC = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.33";
    private static string inputMDC = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.34";
    private static string heOpTxInputOptPower = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.104";

    private static string heOpTxLaserType = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.6";
    private static string heOpTxLaserWavelength = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.7";
    private static string heOpTxLaserOutputStatus = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.8";
    private static string heOpTxLaserOnOffControl = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.9";
    private static string heOpTxLaserOMI = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.101";
    private static string heOpTxLaserCtrlMode = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.102";
    private static string heOpTxLaserOptAttCtrlMode = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.104";
    private static string heOpTxLaserOptAttValue = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.105";
    private static string heOpTxLaserOtoIPowerDef = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.106";

    /// <summary>
    /// The array sizes 8, 4 and 6 must equal the number of entries filled below, or an index falls
    /// out of range or an element stays null.
    /// </summary>
    public TransmitterSnmpPrevailPro(string phsicIndex, int pSlotIndex)
      : base(phsicIndex, pSlotIndex)
    {
      mjVariables = new VariableSnmpVar[8];
      cTbInputVariables = new VariableSnmpVar[4];
      cTbOutputVariables = new VariableSnmpVar[6];

      // majorVarPdu is built once here and reused by every MajorNormal read; each AddNull adds the
      // OID of the variable just stored, keeping request and array in the same order.
      majorVarPdu = new SnmpPDU();
      int tIndex = 0;
      mjVariables[tIndex] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(WosBaseSnmp.entPhysicalSerialNum), this.physicalIndex1, VariableSnmpVar.ToValueModes.Nothing);
      majorVarPdu.AddNull(mjVariables[tIndex++].FullSnmpOid);

      // Rows from trapData.paramNamesHash have ParamMibOID reset from ParamOrignalOID before use,
      // so the OID handed to VariableSnmpVar is the base OID without a previously appended suffix.
      CDataBasePropery.dranorixParmsTableRow tTempPropery = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heCommonTemperature"];
      tTempPropery.ParamMibOID = tTempPropery.ParamOrignalOID;
      mjVariables[tIndex] = new VariableSnmpVar(tTempPropery, this.physicalIndex1);
      // paramHashTable.Add throws if the name is already present, so every name may be registered
      // only once per instance.
      this.paramHashTable.Add("heCommonTemperature", mjVariables[tIndex]);
      majorVarPdu.AddNull(mjVariables[tIndex++].FullSnmpOid);

      mjVariables[tIndex] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heOpTxUnitChannelNo), this.physicalIndex1);
      this.paramHashTable.Add("heOpTxUnitChannelNo", mjVariables[tIndex]);
      majorVarPdu.AddNull(mjVariables[tIndex++].FullSnmpOid);


      tTempPropery = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxInputOptPower"];
      tTempPropery.ParamMibOID = tTempPropery.ParamOrignalOID;
      // This and the following major entries use physicalIndex1 + ".1" as their instance suffix,
      // e.g. a physicalIndex1 of ".3" gives ".3.1".
      mjVariables[tIndex] = new VariableSnmpVar(tTempPropery, this.physicalIndex1 + ".1", VariableSnmpVar.ToValueModes.EditableParameter, true);
      
      this.paramHashTable.Add("heOpTxInputOptPower", mjVariables[tIndex]);
      majorVarPdu.AddNull(mjVariables[tIndex++].FullSnmpOid);

      tTempPropery = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxLaserOutputPowerAfterAtt"];
      tTempPropery.ParamMibOID = tTempPropery.ParamOrignalOID;
      mjVariables[tIndex] = new VariableSnmpVar(tTempPropery, this.physicalIndex1 + ".1", VariableSnmpVar.ToValueModes.EditableParameter, true);
      this.paramHashTable.Add("heOpTxLaserOutputPowerAfterAtt", mjVariables[tIndex]);
      majorVarPdu.AddNull(mjVariables[tIndex++].FullSnmpOid);

      mjVariables[tIndex] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heOpTxLaserOptAttCtrlMode", heOpTxLaserOptAttCtrlMode), this.physicalIndex1 + ".1");
      this.paramHashTable.Add("heOpTxLaserOptAttCtrlMode", mjVariables[tIndex]);
      majorVarPdu.AddNull(mjVariables[tIndex++].FullSnmpOid);

      mjVariables[tIndex] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heOpTxLaserOptAttValue", heOpTxLaserOptAttValue, true, 0.1F, "F1", "dB"), this.physicalIndex1 + ".1");
      this.paramHashTable.Add("heOpTxLaserOptAttValue", mjVariables[tIndex]);
      majorVarPdu.AddNull(mjVariables[tIndex++].FullSnmpOid);

      mjVariables[tIndex] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heOpTxLaserOtoIPowerDef", heOpTxLaserOtoIPowerDef, true, 0.1F, "F1", "dB"), this.physicalIndex1 + ".1");
      this.paramHashTable.Add("heOpTxLaserOtoIPowerDef", mjVariables[tIndex]);
      majorVarPdu.AddNull(mjVariables[tIndex++].FullSnmpOid);

      // tIndex is reset so the same counter fills the input-table array from slot 0.
      tIndex = 0;
      // Table-column OIDs are formed by appending physicalIndex1 to the column OID; physicalIndex2
      // is supplied separately as the row index.
      cTbInputVariables[tIndex++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heOpTxInputAGCMode", trapData.heOpTxInputAGCMode + this.physicalIndex1), this.physicalIndex2);

      tTempPropery = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxInputRFPower"];
      tTempPropery.ParamMibOID = tTempPropery.ParamOrignalOID + this.physicalIndex1;
      cTbInputVariables[tIndex++] = new VariableSnmpVar(tTempPropery, this.physicalIndex2, VariableSnmpVar.ToValueModes.EditablePowerParameter, true, true);
      tTempPropery = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxInputRFAGCOffset"];
      tTempPropery.ParamMibOID = tTempPropery.ParamOrignalOID + this.physicalIndex1;
      cTbInputVariables[tIndex] = new VariableSnmpVar(tTempPropery, this.physicalIndex2);
      // The AGC offset column is limited to the range -50 to 50.
      cTbInputVariables[tIndex].maxValue=50;
      cTbInputVariables[tIndex++].minValue = -50;
      tTempPropery = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxInputRFMGCAtt"];
      tTempPropery.ParamMibOID = tTempPropery.ParamOrignalOID + this.physicalIndex1;
      cTbInputVariables[tIndex] = new VariableSnmpVar(tTempPropery, this.physicalIndex2);
      // The MGC attenuation column is limited to the range 0 to 200.
      cTbInputVariables[tIndex].maxValue=200;
      cTbInputVariables[tIndex++].minValue = 0;

      // The counter is reset again for the six output-table columns; the last two are built from
      // this class's own OID strings rather than from trapData rows.
      tIndex = 0;
      tTempPropery = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxLaserTemp"];
      tTempPropery.ParamMibOID = tTempPropery.ParamOrignalOID + this.physicalIndex1;
      cTbOutputVariables[tIndex++] = new VariableSnmpVar(tTempPropery, this.physicalIndex2, VariableSnmpVar.ToValueModes.EditableParameter, true);
      tTempPropery = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxLaserBiasCurrent"];
      tTempPropery.ParamMibOID = tTempPropery.ParamOrignalOID + this.physicalIndex1;
      cTbOutputVariables[tIndex++] = new VariableSnmpVar(tTempPropery, this.physicalIndex2, VariableSnmpVar.ToValueModes.EditableParameter, true);
      tTempPropery = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxLaserOutputPower"];
      tTempPropery.ParamMibOID = tTempPropery.ParamOrignalOID + this.physicalIndex1;
      cTbOutputVariables[tIndex++] = new VariableSnmpVar(tTempPropery, this.physicalIndex2, VariableSnmpVar.ToValueModes.EditableParameter, true);
      tTempPropery = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxLaserTECCurrent"];
      tTempPropery.ParamMibOID = tTempPropery.ParamOrignalOID + this.physicalIndex1;
      cTbOutputVariables[tIndex++] = new VariableSnmpVar(tTempPropery, this.physicalIndex2, VariableSnmpVar.ToValueModes.EditableParameter, true);
      cTbOutputVariables[tIndex++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heOpTxLaserWavelength", heOpTxLaserWavelength + this.physicalIndex1, true, 0.01F, "F1", "nm"), this.physicalIndex2);
      cTbOutputVariables[tIndex++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heOpTxLaserOnOffControl", heOpTxLaserOnOffControl + this.physicalIndex1), this.physicalIndex2);

      // me is static, so each new instance replaces the previous one as the shared reference.
      me = this;
    }

    public static TransmitterSnmpPrevailPro me;

    /// <summary>
    /// Both table infos start null; each table read passes the previous info into ParseTableVars
    /// and stores the returned one.
    /// </summary>
    private SnmpTableInfo InputTableInfo, outputTableInfo;
    private SnmpPDU majorVarPdu;

    /// <summary>
    /// Only MajorNormal issues SNMP requests. Any other model skips the switch body, and thisDev.Pm
    /// is then rebuilt from whatever mjVariables and table infos hold from earlier reads.
    /// Exceptions from any request are rethrown to the caller.
    /// </summary>
    public quarania.solviza.common.CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
    {
      SnmpPDU pdu;

      SnmpPDU responsePdu;
      int tIndex;
      try
      {
        switch (mDel)
        {
          case BaseInfo.paramModel.MajorNormal:
            //--
            pdu = SnmpEngine.createMajorPDU(this.thisDev.mNetAddress, majorVarPdu, this.thisDev.ROCommunity, snmpVersion);
            responsePdu = sver.SyncSendSnmpPdu(pdu);
            // A null response counts as a failed read, and the exception stops the method before
            // Pm is replaced.
            if (responsePdu == null)
            {
              throw new Exception("paramGetException,Failed!");
            }
            // Response values are matched to mjVariables, the same array whose OIDs formed the
            // request.
            SnmpEngine.ParseBasicVars(this.mjVariables, responsePdu);

            //--
            for (tIndex = 0; tIndex < this.mjVariables.Length; tIndex++)
            {
              if (this.mjVariables[tIndex].withNoThreashold)
              {
                getSubVarsWithTagInfo(this.mjVariables[tIndex]);
              }
            }


            //--input Table
            pdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbInputVariables, thisDev.ROCommunity, snmpVersion);
            InputTableInfo = SnmpEngine.ParseTableVars(pdu, InputTableInfo, sver);
            int tempRowNum = InputTableInfo.RowNum;
            pdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cTbInputVariables, thisDev.ROCommunity, snmpVersion, tempRowNum);
            responsePdu = sver.SyncSendSnmpPdu(pdu);
            // The raw variable bindings of the second response become the cell data of the input
            // table.
            InputTableInfo.StatusTableCells = responsePdu.VariableBindings;
            //---output Table
            
              pdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbOutputVariables, thisDev.ROCommunity, snmpVersion);
              // The output table repeats the input-table sequence with its own six columns and
              // table info.
              outputTableInfo = SnmpEngine.ParseTableVars(pdu, outputTableInfo, sver);
              tempRowNum = outputTableInfo.RowNum;
              pdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cTbOutputVariables, thisDev.ROCommunity, snmpVersion, tempRowNum);
              responsePdu = sver.SyncSendSnmpPdu(pdu);
              outputTableInfo.StatusTableCells = responsePdu.VariableBindings;

            break;


          default:
            break;
        }
      }
      catch (Exception ex)
      {

        throw ex;
      }
      // The fourth constructor argument is null; the new object is stored on the device and also
      // returned.
      this.thisDev.Pm = new ValtaRiaaram(mjVariables, InputTableInfo, outputTableInfo, null);
      return this.thisDev.Pm;
    }

    /// <summary>
    /// Tab 0 and any unknown tab read MajorNormal. Tab 1 passes Input. Tab 2 passes Output and then
    /// Status, and only the second result is returned.
    /// </summary>
    public CDeviceParam getPmWithTabIndex(int tabIndex)
    {
      CDeviceParam m_Pm = null;
      switch (tabIndex)
      {
        case 0:
          m_Pm = getPmWithModelNumber(BaseInfo.paramModel.MajorNormal);
          break;
        case 1:
          m_Pm = getPmWithModelNumber(BaseInfo.paramModel.Input);
          break;
        case 2:
          m_Pm = getPmWithModelNumber(BaseInfo.paramModel.Output);
          m_Pm = getPmWithModelNumber(BaseInfo.paramModel.Status);
          break;
        default:
          m_Pm = getPmWithModelNumber(BaseInfo.paramModel.MajorNormal);
          break;
      }
      return m_Pm;
    }
  }
}
