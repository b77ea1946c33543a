/*
 * Reads an RF switch module's parameters over SNMP and stores them on the device as a DevParams
 * object. The constructor builds seven scalar variables, each with a matching null binding in one
 * reused PDU, plus a single input-table column. getPmWithModelNumber sends that PDU and parses the
 * replies. It then walks the input table to learn its row count and fetches the status cells for
 * that many rows. getPmWithTabIndex maps tab numbers to model codes, and only ADVPM actually
 * queries the device.
 */
using System;
using quarania.solviza.common;
using quarania.solviza.devBase;

namespace fentaRia
{
	public class RFSSnmplNew : WosBaseSnmp
	{
        /// <summary>
        /// Kept in the same order as the null bindings added to majorVarPdu, so the array and the
        /// PDU must be changed together.
        /// </summary>
        public VarSnmpVar[] mjVariables;
        public VarSnmpVar[] cInputVariables;
        public VarSnmpVar[] cOutputVariables;
        /// <summary>
        /// Stays null until the first ADVPM read and is passed back into ParseTableVars on each
        /// later read.
        /// </summary>
        SnmpTableInfo InputTableInfo;
        private adventnet.snmp.snmp2.SnmpPDU majorVarPdu;
        /// <summary>
        /// Static fields are overwritten by every new instance, so they hold the OIDs and instance
        /// of the most recently constructed module.
        /// </summary>
        public static RFSSnmplNew me;
        private static string heRFSwitchMode;
        private static string heRFSwitchControl;
        private static string heRFSwitchSetInputPowerThreshold;
        private static string heRFSwitchChanelNo;
        private static string heRFSwitchChanelNoSecond;
        public RFSSnmplNew(String phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            heRFSwitchMode = wos4kpSnmp.myMibTree.getSnmpOID("heRFSwitchMode").ToString();
            heRFSwitchControl = wos4kpSnmp.myMibTree.getSnmpOID("heRFSwitchControl").ToString();
            heRFSwitchSetInputPowerThreshold = wos4kpSnmp.myMibTree.getSnmpOID("heRFSwitchSetInputPowerThreshold").ToString();
            heRFSwitchChanelNo = wos4kpSnmp.myMibTree.getSnmpOID("heRFSwitchChanelNo").ToString();
            heRFSwitchChanelNoSecond = ".1.3.6.1.4.1.5591.1.11.4.2.1.1.1.1.102";
            // The size must equal the number of entries filled below; adding an eighth entry
            // without enlarging this array throws IndexOutOfRangeException.
            mjVariables = new VarSnmpVar[7];
            cInputVariables = new VarSnmpVar[1];
            majorVarPdu = new adventnet.snmp.snmp2.SnmpPDU();

            int j = 0;
            mjVariables[j] = new VarSnmpVar(new CDataBasePropery.ParmsBean(entPhysicalSerialNum), phyIndex_Mdule);
            majorVarPdu.AddNull(mjVariables[j++].FullSnmpOid);
            CDataBasePropery.ParmsBean pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];
            // This mutates the shared bean from pHash, so every other user of heCommonTemperature
            // also sees its MIB OID reset to the original.
            pb.ParamMibOID = pb.ParamOrignalOID;
            mjVariables[j] = new VarSnmpVar(pb, phyIndex_Mdule, VarSnmpVar.ToValueModes.IsHexAndToDouble, true);
            majorVarPdu.AddNull(mjVariables[j++].FullSnmpOid);

            mjVariables[j] = new VarSnmpVar(new CDataBasePropery.ParmsBean(heRFSwitchMode), phyIndex_Mdule,
                                            VarSnmpVar.ToValueModes.IsHexAndToDouble);
            majorVarPdu.AddNull(mjVariables[j++].FullSnmpOid);

            mjVariables[j] = new VarSnmpVar(new CDataBasePropery.ParmsBean(heRFSwitchControl), phyIndex_Mdule,
                                            VarSnmpVar.ToValueModes.IsHexAndToDouble);
            majorVarPdu.AddNull(mjVariables[j++].FullSnmpOid);

            mjVariables[j] = new VarSnmpVar(new CDataBasePropery.ParmsBean(heRFSwitchChanelNo), phyIndex_Mdule,
                                            VarSnmpVar.ToValueModes.IsHexAndToDouble);
            majorVarPdu.AddNull(mjVariables[j++].FullSnmpOid);

            // Unlike the other entries, this one is indexed by phyIndex_Mdule plus ".1" and is
            // read in four-bit hex mode.
            mjVariables[j] = new VarSnmpVar(
                new CDataBasePropery.ParmsBean("heRFSwitchSetInputPowerThreshold", heRFSwitchSetInputPowerThreshold, true
                                               , .1f, "F1", "dBuV") { offset = 600 }, phyIndex_Mdule + ".1",
                VarSnmpVar.ToValueModes.IsHexFourBit, false, true);
            majorVarPdu.AddNull(mjVariables[j++].FullSnmpOid);


            // This channel number uses a literal OID rather than a MIB tree lookup.
            mjVariables[j] = new VarSnmpVar(new CDataBasePropery.ParmsBean(heRFSwitchChanelNoSecond),
                                            phyIndex_Mdule,
                                            VarSnmpVar.ToValueModes.IsHexAndToDouble);
            majorVarPdu.AddNull(mjVariables[j++].FullSnmpOid);
          
            j = 0;
            pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heRFSwitchInputRFLevel"];
            // The index is appended to ParamOrignalOID, not to the current OID, so constructing a
            // second instance does not append it twice.
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            cInputVariables[j++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.IsHexFourBit, true, true);
            me = this;
        }

		public BaseParam getPmWithModelNumber(ParamModel mDel)
		{
			try
			{
				switch (mDel)
				{
					case ParamModel.ADVPM:
						{
							adventnet.snmp.snmp2.SnmpPDU sp = SnmpEngine.createMajorPDU(thisDev.mNetAddress,
																						   majorVarPdu,
																						   thisDev.ROCommunity,
																						   snmpVersion);

							sp = sver.SyncSendSnmpPdu(sp);
							// A null reply means nothing came back, and the read is aborted before
							// any parsing.
							if (sp == null)
							{
								throw (new Exception("paramGetException,Failed!"));
							}                         
                            SnmpEngine.ParseBasicVars(mjVariables, sp);
                
							int i = 0;
							int size = mjVariables.Length;
							// Only variables whose withNoThreashold flag is set get their tag
							// details fetched separately.
							for (i = 0; i < size; i++)
							{
                                if (mjVariables[i].withNoThreashold)
								getSubVarsWithTagInfo(mjVariables[i]);
							} 
							// The table is walked once just to count its rows. That count then
							// sizes the status request built on the next line.
							sp = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cInputVariables, thisDev.ROCommunity, snmpVersion);
							InputTableInfo = SnmpEngine.ParseTableVars(sp, InputTableInfo, sver); // Major SNMP Process.
							int inputChanelCount = InputTableInfo.RowNum;

							sp = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cInputVariables, thisDev.ROCommunity, snmpVersion, inputChanelCount);

							sp = sver.SyncSendSnmpPdu(sp); // Major operation.
							InputTableInfo.StatusTableCells = sp.VariableBindings; // Major Snmp Response Return.
						}
						break;
				} // switch..
			}
			catch (Exception e)
			{
				throw e;
			}
            // This also runs for model codes without a case, so the result is rebuilt from
            // whatever the last ADVPM read left behind.
            thisDev.Pm = new DevParams(mjVariables, InputTableInfo, null, null);
			return thisDev.Pm;
		}

		public override BaseParam getPmWithTabIndex(int tabIndex)
		{
		    // Unknown tab numbers fall back to a full ADVPM read. Tabs 1 and 2 only rebuild Pm
		    // from earlier data.
		    switch (tabIndex)
			{
				case 0:
					{
						getPmWithModelNumber(ParamModel.ADVPM);
						break;
					}
				case 1:
					{
						getPmWithModelNumber(ParamModel.RFSC);
					}
					break;
                case 2:
				    {
				        getPmWithModelNumber(ParamModel.SSVBC);
                        getPmWithModelNumber(ParamModel.SRFKSI);
				    }
                    break;
				default:
					{
						getPmWithModelNumber(ParamModel.ADVPM);
					}
					break;
			} // switch..
			return thisDev.Pm;
		}
	}

 

}
