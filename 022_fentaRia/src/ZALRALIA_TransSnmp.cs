/*
 * Reads one module's monitoring values over SNMP and packages them for display. The constructor
 * builds four groups of variables keyed to the module's physical index: three single values sent
 * together in one prebuilt request, and three tables (input, output, DC supply).
 * getPmWithModelNumber in MODE0 sends the single-value request, then walks each table in turn to
 * learn its row count and fetch its status cells. It wraps the results in a DevParams stored on
 * thisDev.Pm. getPmWithTabIndex maps a tab number to a mode. The constructor also stores itself in
 * the static field me.
 */
namespace fentaRia
{
  using adventnet.snmp.snmp2;
  using quarania.solviza.common;
  using quarania.solviza.devBase;
  using System;
  using System.IO;
  using System.Runtime.Serialization.Formatters.Binary;

  public class ZALRALIA_TransSnmp : WosBaseSnmp
  {
      

    /// <summary>
    /// Serial number, temperature and channel number, in the same order as their bindings in
    /// majorVarPdu.
    /// </summary>
    public VarSnmpVar[] mjVariables;

    public VarSnmpVar[] DCVariables;
    public VarSnmpVar[] cTbInputVariables;

    public VarSnmpVar[] cTbOutputVariables;

    /// <summary>
    /// Each MODE0 read passes the previous value to ParseTableVars and stores what it returns; it
    /// stays null until the first MODE0 read.
    /// </summary>
    private SnmpTableInfo InputTableInfo;

    private SnmpTableInfo outputTableInfo;

    private SnmpTableInfo DCTableInfo;

    /// <summary>
    /// Built once in the constructor with a null value per OID and reused by every MODE0 read.
    /// </summary>
    private SnmpPDU majorVarPdu;

    private static string heOpTxUnitChannelNo = ".1.3.6.1.4.1.10871.100.2000.4.3.1.1.6";
    private static string heOpTxLaserWavelength = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.7";//波长设置
    private static string heOpTxLaserOnOffControl = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.8";
    /// <summary>
    /// Set as the last constructor step, so it holds the most recently constructed instance.
    /// </summary>
    public static ZALRALIA_TransSnmp me;
    /// <summary>
    /// Static, so each constructor overwrites it with the OID resolved from the MIB tree.
    /// </summary>
    public static string heOpTxInputAGCMode ;//衰减模式

    public ZALRALIA_TransSnmp(string phsicIndex, int pSlotIndex)
      : base(phsicIndex, pSlotIndex)
    {
      // Array sizes must equal the number of assignments below, because p0 indexes them without
      // bounds checks of its own.
      this.mjVariables = new VarSnmpVar[3];
      this.cTbInputVariables = new VarSnmpVar[2];
      this.cTbOutputVariables = new VarSnmpVar[6];
      this.DCVariables = new VarSnmpVar[1];

      this.majorVarPdu = new SnmpPDU();

      int p0 = 0;
      this.mjVariables[p0] = new VarSnmpVar(new CDataBasePropery.ParmsBean(WosBaseSnmp.entPhysicalSerialNum), this.phyIndex_Mdule);
      // Adding each OID right after creating its variable keeps the request's bindings in the same
      // order as mjVariables.
      this.majorVarPdu.AddNull(this.mjVariables[p0++].FullSnmpOid);

      CDataBasePropery.ParmsBean pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];
     
      // Temperature keeps the original OID and gets the physical index as a separate constructor
      // argument, unlike the table columns below.
      pb.ParamMibOID = pb.ParamOrignalOID;
      this.mjVariables[p0] = new VarSnmpVar(pb, this.phyIndex_Mdule, VarSnmpVar.ToValueModes.ToTagString);
      this.pmsHashTb.Add("heCommonTemperature", this.mjVariables[p0]);
      this.majorVarPdu.AddNull(this.mjVariables[p0++].FullSnmpOid);
      // The channel number is the only variable addressed with phyIndex_Mdule plus ".1".
      this.mjVariables[p0] = new VarSnmpVar(new CDataBasePropery.ParmsBean(ZALRALIA_TransSnmp.heOpTxUnitChannelNo), this.phyIndex_Mdule + ".1", VarSnmpVar.ToValueModes.ToTagString);
      this.pmsHashTb.Add("heOpTxUnitChannelNo", this.mjVariables[p0]);
      this.majorVarPdu.AddNull(this.mjVariables[p0++].FullSnmpOid);

      p0 = 0;
      ZALRALIA_TransSnmp.heOpTxInputAGCMode = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputAGCMode").ToString();
      this.cTbInputVariables[p0++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxInputAGCMode", (ZALRALIA_TransSnmp.heOpTxInputAGCMode) + this.phyIndex_Mdule), oidEndChar, VarSnmpVar.ToValueModes.ToTagString);
      
      pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxInputRFPower"];
      // Table columns get the physical index appended into ParamMibOID, with oidEndChar passed
      // separately.
      pb.ParamMibOID = pb.ParamOrignalOID + this.phyIndex_Mdule;
      this.cTbInputVariables[p0++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.ToTagString, true);

      p0 = 0;

      pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserTemp"];
      pb.ParamMibOID = pb.ParamOrignalOID + this.phyIndex_Mdule;
      this.cTbOutputVariables[p0++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.ToTagString, true);

      pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserBiasCurrent"];
      pb.ParamMibOID =pb.ParamOrignalOID + this.phyIndex_Mdule;
      this.cTbOutputVariables[p0++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.ToTagString, true);

      CDataBasePropery.ParmsBean Pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserOutputPower"];
      Pb.ParamMibOID = Pb.ParamOrignalOID + this.phyIndex_Mdule;
      this.cTbOutputVariables[p0++] = new VarSnmpVar(Pb, oidEndChar, VarSnmpVar.ToValueModes.ToTagString, true);

      pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserTECCurrent"];
      // Serializing and deserializing makes a separate ParmsBean, so the 0.1 FormatCoff is set on
      // the copy and not on the object held in pHash.
      System.Runtime.Serialization.Formatters.Binary.BinaryFormatter BinaryFormatter1 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
      MemoryStream MemoryStream1 = new MemoryStream();
      BinaryFormatter1.Serialize(MemoryStream1, pb);
      MemoryStream1.Seek(0, SeekOrigin.Begin);
      CDataBasePropery.ParmsBean copyPB = (CDataBasePropery.ParmsBean)(BinaryFormatter1.Deserialize(MemoryStream1));
      copyPB.FormatCoff = float.Parse("0.1");
      copyPB.ParamMibOID = pb.ParamOrignalOID + this.phyIndex_Mdule;
      this.cTbOutputVariables[p0++] = new VarSnmpVar(copyPB, oidEndChar, VarSnmpVar.ToValueModes.ToTagString, true);
       
      // The wavelength definition is built inline with coefficient 0.01, format "F1" and unit "nm"
      // instead of coming from pHash.
      this.cTbOutputVariables[p0++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxLaserWavelength", heOpTxLaserWavelength + this.phyIndex_Mdule,true,0.01f,"F1","nm"), oidEndChar, VarSnmpVar.ToValueModes.ToTagString);
      this.cTbOutputVariables[p0++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxLaserOnOffControl", heOpTxLaserOnOffControl + this.phyIndex_Mdule), oidEndChar, VarSnmpVar.ToValueModes.ToTagString);
      p0 = 0;
      pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["hePsOutputVoltage"];
      pb.ParamMibOID = pb.ParamOrignalOID + this.phyIndex_Mdule;
      this.DCVariables[p0++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.ToTagString, true);
      ZALRALIA_TransSnmp.me = this;
    }

    /// <summary>
    /// Only MODE0 sends requests; any other mode skips the switch and rewraps the last stored
    /// variables and table infos, which are null if MODE0 has never run.
    /// </summary>
    public BaseParam getPmWithModelNumber(ParamModel mDel)
    {
      DevParams p1;
      try
      {
        switch (mDel)
        {
          case ParamModel.MODE0:
            SnmpPDU pdu = SnmpEngine.createMajorPDU(this.thisDev.mNetAddress, this.majorVarPdu, this.thisDev.ROCommunity, this.snmpVersion);
            SnmpPDU responsePDU = this.sver.SyncSendSnmpPdu(pdu);
            // A missing reply throws before anything is parsed, so thisDev.Pm keeps its earlier
            // value.
            if (null == responsePDU) { throw new Exception("paramGetException,Failed!"); }

            SnmpEngine.ParseBasicVars(this.mjVariables, responsePDU);
            for (int i = 0; i < mjVariables.Length;i++ )
            {
                VarSnmpVar vsv=mjVariables[i];
                // Only variables flagged withNoThreashold get their sub-variables and tag
                // information read.
                if (vsv.withNoThreashold)
                {
                    getSubVarsWithTagInfo(vsv);
                }
            }
            
            // Each table takes two steps in this order: ParseTableVars walks the table to set
            // RowNum, then a status request sized by that row count fetches the status cells.
            pdu = SnmpEngine.creatTablePDU(this.thisDev.mNetAddress, this.cTbInputVariables, this.thisDev.ROCommunity, this.snmpVersion);
            this.InputTableInfo = SnmpEngine.ParseTableVars(pdu, this.InputTableInfo, this.sver);
            int rowNym = this.InputTableInfo.RowNum;
            pdu = SnmpEngine.createStatusParamTablePDU(this.thisDev.mNetAddress, this.cTbInputVariables, this.thisDev.ROCommunity, this.snmpVersion, rowNym);
            // This reply, like the output and DC ones, is used without a null check; a null reply
            // fails on VariableBindings and reaches the catch below.
            responsePDU = this.sver.SyncSendSnmpPdu(pdu);
            this.InputTableInfo.StatusTableCells = responsePDU.VariableBindings;

            pdu = SnmpEngine.creatTablePDU(this.thisDev.mNetAddress, this.cTbOutputVariables, this.thisDev.ROCommunity, this.snmpVersion);
            this.outputTableInfo = SnmpEngine.ParseTableVars(pdu, this.outputTableInfo, this.sver);
            rowNym = this.outputTableInfo.RowNum;
            pdu = SnmpEngine.createStatusParamTablePDU(this.thisDev.mNetAddress, this.cTbOutputVariables, this.thisDev.ROCommunity, this.snmpVersion, rowNym);
            responsePDU = this.sver.SyncSendSnmpPdu(pdu);
            this.outputTableInfo.StatusTableCells = responsePDU.VariableBindings;

            pdu = SnmpEngine.creatTablePDU(this.thisDev.mNetAddress, this.DCVariables, this.thisDev.ROCommunity, this.snmpVersion);
            this.DCTableInfo = SnmpEngine.ParseTableVars(pdu, this.DCTableInfo, this.sver);
            rowNym = this.DCTableInfo.RowNum;
            pdu = SnmpEngine.createStatusParamTablePDU(this.thisDev.mNetAddress, this.DCVariables, this.thisDev.ROCommunity, this.snmpVersion, rowNym);
            responsePDU = this.sver.SyncSendSnmpPdu(pdu);
            this.DCTableInfo.StatusTableCells = responsePDU.VariableBindings;

            break;
          default:
            break;
        }
      }
      catch (Exception ex)
      {
        // Rethrows, so no DevParams is built and thisDev.Pm is left unchanged.
        throw ex;
      }

      // The DC table is not a constructor argument; it is attached afterwards through table11.
      p1 = new DevParams(this.mjVariables, this.InputTableInfo, this.outputTableInfo, null);
      p1.table11 = this.DCTableInfo;
      this.thisDev.Pm = p1;
      return this.thisDev.Pm;


    }
    /// <summary>
    /// Tab 0 and any unknown tab trigger a full MODE0 read; tabs 1 and 2 only rewrap the stored
    /// data.
    /// </summary>
    public override BaseParam getPmWithTabIndex(int tabIndex)
    {
      BaseParam result;
      switch (tabIndex)
      {
        case 0:
          result = this.getPmWithModelNumber(ParamModel.MODE0);
          break;
        case 1:
          result = this.getPmWithModelNumber(ParamModel.MODE1);
          break;
        case 2:
          // The result of this call is discarded; tab 2 returns the PROCESSGET result.
          this.getPmWithModelNumber(ParamModel.MODE4);
          result = this.getPmWithModelNumber(ParamModel.PROCESSGET);
          break;
        default:
          result = this.getPmWithModelNumber(ParamModel.MODE0);
          break;
      }
      return result;
    }

  }
}
