/*
 * Reads numeric status values from an SNMP agent, one slot at a time, into public int fields of
 * classes nested in CViewWos3KNew. Each class with a GetVars method pairs an array of
 * VariableSnmpVar objects, built from tpPrcss.GetParamInfo by parameter name, with fields that are
 * filled by reply position. GetVars sets each variable's ExtraOidString to a dot plus the slot
 * number and adds each FullSnmpOid with a null value to a GET request for UDP port 161 with the
 * given community. It sends the request synchronously through pduSever and rejects a reply whose
 * binding count differs from the number requested. Values are converted either by unboxing ToValue
 * or by int.Parse on the text form, and any exception makes GetVars return false, leaving fields
 * written before the failure updated. The array order, loop bound, count check and index-to-field
 * assignments must stay in step for each value to land in its intended field.
 */
using System;
using System.Net;
using adventnet.snmp.snmp2;
using quarania.solviza.common;


namespace VDevs.Model
{
	public partial class CViewWos3KNew : CViewDevBase
	{
		  public partial class ProRetReceiverVars
		  {
            /// <summary>
            /// Fills this receiver's fields for one slot with two separate GET requests: 28
            /// bindings from vartaginfos, then 18 from vartaginfos1. It returns false if either
            /// reply has the wrong binding count or any read throws. When the second request fails,
            /// the fields from the first batch have already been overwritten.
            /// </summary>
            public bool GetVars(int slot, System.Net.IPAddress agentip, string rocommu)
            {
                try
                {
                    // A fresh PDU addressed to the agent on UDP port 161, the standard SNMP agent
                    // port, using the community string passed in and the GET command.
                    SnmpPDU pdu = new SnmpPDU();
                    pdu.ProtocolOptions = new UDPProtocolOptions(agentip, 161);
                    pdu.Community = rocommu;
                    pdu.Command = SnmpAPI.GET_REQ_MSG;

                    // Instance suffix for every OID in this request: for slot 3 this is '.' + "3",
                    // giving ".3". A char plus a string concatenates, so no numeric addition
                    // happens.
                    string precircontaginfo = '.'+slot.ToString();
                    int i;
                    for (i = 0; i < 28; i++)
                    {
                        // The suffix is assigned before FullSnmpOid is read, so anything
                        // FullSnmpOid builds from it sees this call's slot. The VariableSnmpVar
                        // objects are shared across calls and keep the last slot's suffix
                        // afterwards.
                        vartaginfos[i].ExtraOidString = precircontaginfo;
                        // AddNull appends a binding with a null value, since an SNMP GET carries
                        // only the OIDs. The order of bindings added here is the reply index read
                        // below.
                        pdu.AddNull(vartaginfos[i].FullSnmpOid);
                     
                    }
                    // Blocks until pduSever returns a reply. An exception from the send, or a null
                    // reply failing on the member access below, lands in the catch and yields
                    // false.
                    SnmpPDU ret = pduSever.SyncSendSnmpPdu(pdu);

                    // A reply with any number of bindings other than the 28 requested is rejected
                    // before any field is written, because every assignment below reads a fixed
                    // index.
                    if (ret.VariableBindings.Count != 28)
                    {
                        return false;
                    }

                    // Index 0 to 2 values are unboxed straight from ToValue, which throws if the
                    // boxed value is not an int or is null. Indices 3 to 5 instead parse the
                    // variable's text with int.Parse, which throws on non-numeric or out-of-range
                    // text. Either throw ends the read with false.
                    wosProReReceiverRePowerA = (int)ret.GetVariable(0).ToValue();
                    wosProReReceiverRePowerAHI = (int)ret.GetVariable(1).ToValue();
                    wosProReReceiverRePowerALO = (int)ret.GetVariable(2).ToValue();
                    wosProReReceiverRFdBA = int.Parse(ret.GetVariable(3).ToString());
                    wosProReReceiverRFdBAHI = int.Parse(ret.GetVariable(4).ToString());
                    wosProReReceiverRFdBALO = int.Parse(ret.GetVariable(5).ToString());

                    // The six-value layout repeats per group k (A=0 to D=3). Index 6k is the power
                    // value and 6k+1 and 6k+2 its HI and LO; 6k+3 to 6k+5 are the RFdB value with
                    // its HI and LO. For group B, k is 1, giving indices 6 to 11.
                    wosProReReceiverRePowerB = (int)ret.GetVariable(6).ToValue();
                    wosProReReceiverRePowerBHI = (int)ret.GetVariable(7).ToValue();
                    wosProReReceiverRePowerBLO = (int)ret.GetVariable(8).ToValue();
                    wosProReReceiverRFdBB = int.Parse(ret.GetVariable(9).ToString());
                    wosProReReceiverRFdBBHI = int.Parse(ret.GetVariable(10).ToString());
                    wosProReReceiverRFdBBLO = int.Parse(ret.GetVariable(11).ToString());

                    wosProReReceiverRePowerC = (int)ret.GetVariable(12).ToValue();
                    wosProReReceiverRePowerCHI = (int)ret.GetVariable(13).ToValue();
                    wosProReReceiverRePowerCLO = (int)ret.GetVariable(14).ToValue();
                    wosProReReceiverRFdBC = int.Parse(ret.GetVariable(15).ToString());
                    wosProReReceiverRFdBCHI = int.Parse(ret.GetVariable(16).ToString());
                    wosProReReceiverRFdBCLO = int.Parse(ret.GetVariable(17).ToString());

                    wosProReReceiverRePowerD = (int)ret.GetVariable(18).ToValue();
                    wosProReReceiverRePowerDHI = (int)ret.GetVariable(19).ToValue();
                    wosProReReceiverRePowerDLO = (int)ret.GetVariable(20).ToValue();
                    wosProReReceiverRFdBD = int.Parse(ret.GetVariable(21).ToString());
                    wosProReReceiverRFdBDHI = int.Parse(ret.GetVariable(22).ToString());
                    wosProReReceiverRFdBDLO = int.Parse(ret.GetVariable(23).ToString());


                    // Indices 24 to 27 hold the four MGC values, A to D, parsed from text; they
                    // close the first batch of 28.
                    wosProReReceiverMGCA = int.Parse(ret.GetVariable(24).ToString());
                    wosProReReceiverMGCB = int.Parse(ret.GetVariable(25).ToString());
                    wosProReReceiverMGCC = int.Parse(ret.GetVariable(26).ToString());
                    wosProReReceiverMGCD = int.Parse(ret.GetVariable(27).ToString());

                    // The same PDU object is reused, so its bindings are cleared first. Otherwise
                    // the 28 earlier OIDs would be sent ahead of the 18 new ones, and the reply
                    // count of 46 would fail the check below.
                    pdu.VariableBindings.Clear();
                    // Protocol options, community and command are set again to the same values
                    // used for the first request.
                    pdu.ProtocolOptions = new UDPProtocolOptions(agentip, 161);
                    pdu.Community = rocommu;
                    pdu.Command = SnmpAPI.GET_REQ_MSG;

                    precircontaginfo = '.' + slot.ToString();
                    // The second batch walks vartaginfos1 with the same slot suffix; its 18
                    // entries must line up with indices 0 to 17 read below.
                    for (i = 0; i < 18; i++)
                    {
                        vartaginfos1[i].ExtraOidString = precircontaginfo;
                        pdu.AddNull(vartaginfos1[i].FullSnmpOid);

                    }
                    ret = pduSever.SyncSendSnmpPdu(pdu);

                    // Any count other than 18 returns false, but the fields from the first batch
                    // keep the values just written.
                    if (ret.VariableBindings.Count != 18)
                    {
                        return false;
                    }

                    // All 18 values of this batch are unboxed from ToValue. The AGCEN, RFSwMode
                    // and RFSwStatus values are ordered A to D at indices 0 to 3, 4 to 7 and 8 to
                    // 11.
                    wosProReReceiverAGCENA = (int)ret.GetVariable(0).ToValue();
                    wosProReReceiverAGCENB = (int)ret.GetVariable(1).ToValue();
                    wosProReReceiverAGCENC = (int)ret.GetVariable(2).ToValue();
                    wosProReReceiverAGCEND = (int)ret.GetVariable(3).ToValue();

                    wosProReReceiverRFSwModeA = (int)ret.GetVariable(4).ToValue();
                    wosProReReceiverRFSwModeB = (int)ret.GetVariable(5).ToValue();
                    wosProReReceiverRFSwModeC = (int)ret.GetVariable(6).ToValue();
                    wosProReReceiverRFSwModeD = (int)ret.GetVariable(7).ToValue();

                    wosProReReceiverRFSwStatusA = (int)ret.GetVariable(8).ToValue();
                    wosProReReceiverRFSwStatusB = (int)ret.GetVariable(9).ToValue();
                    wosProReReceiverRFSwStatusC = (int)ret.GetVariable(10).ToValue();
                    wosProReReceiverRFSwStatusD = (int)ret.GetVariable(11).ToValue();

                    // Indices 12 to 17 map in field order from wosProReReceiverATTMAX through
                    // wosProReReceiverCPUTep.
                    wosProReReceiverATTMAX = (int)ret.GetVariable(12).ToValue();
                    wosProReReceiverATTMIN = (int)ret.GetVariable(13).ToValue();
                    wosProReReceiverChannel = (int)ret.GetVariable(14).ToValue();
                    wosProReReceiverChannelMAX = (int)ret.GetVariable(15).ToValue();
                    wosProReReceiverChannelMIN = (int)ret.GetVariable(16).ToValue();
                    wosProReReceiverCPUTep = (int)ret.GetVariable(17).ToValue();

                }

                catch (Exception ex)
                {
                    // Only the exception's Source, the name of the application or object that
                    // raised it, is written to the console, with no newline, before reporting
                    // failure.
                    Console.Write(ex.Source);
                    return false;
                }

                // Reached only when both replies had the expected counts and every conversion
                // succeeded.
                return true;
            }
		  }

		  
		   /// <summary>
		   /// Holds one poll of 15 values for a slot. Field order matches vartaginfos and the reply
		   /// index order, so reply index n fills the nth field declared below.
		   /// </summary>
		   public class OpticalSwitcherVars
		   {
			  /// <summary>
			  /// Each field is 0 until a GetVars call writes it, and it keeps its last value when a
			  /// later call fails before reaching it.
			  /// </summary>
			  public int    wosOpSwitcherPowerA;                 
			  public int    wosOpSwitcherPowerAHI;                 
			  public int    wosOpSwitcherPowerALO;                 
			  public int    wosOpSwitcherPowerB;                 
			  public int    wosOpSwitcherPowerBHI;                 
			  public int    wosOpSwitcherPowerBLO;                 
			  public int    wosOpSwitcherComPower;                 
			  public int    wosOpSwitcherComPowerMAX;                
			  public int    wosOpSwitcherComPowerMIN;                
			  public int    wosOpSwitcherCtrMode;                
			  public int    wosOpSwitcherCurChan;                
			  public int    wosOpSwitcherCPUTep;                
			  public int    wosOpSwitcherTotalTime;                
			  public int    wosOpSwitcherVersion;                
			  public int    wosOpSwitcherWaveLength;

              /// <summary>
              /// Fixed at 15 entries, which is also the loop bound and count check in GetVars.
              /// Adding a value means changing all three together with a new field assignment.
              /// </summary>
              public VariableSnmpVar[] vartaginfos = new VariableSnmpVar[15];

               /// <summary>
               /// Builds each VariableSnmpVar from the parameter info tpPrcss returns for a name.
               /// The array position chosen here is the reply index GetVars reads for that value.
               /// </summary>
               public OpticalSwitcherVars()
               {
			  vartaginfos[0] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherPowerA"));
              vartaginfos[1] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherPowerAHI"));
              vartaginfos[2] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherPowerALO"));
              vartaginfos[3] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherPowerB"));
              vartaginfos[4] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherPowerBHI"));
              vartaginfos[5] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherPowerBLO"));
              vartaginfos[6] =   new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherComPower"));
              vartaginfos[7] =   new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherComPowerMAX"));
              vartaginfos[8] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherComPowerMIN"));
              vartaginfos[9] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherCtrMode"));
              vartaginfos[10] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherCurChan"));
              vartaginfos[11] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherCPUTep"));
              vartaginfos[12] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherTotalTime"));
              vartaginfos[13] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherVersion"));
              vartaginfos[14] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherWaveLength"));
               }

               /// <summary>
               /// Sends one GET for all 15 OIDs with the slot suffix and copies the reply by
               /// position. It returns false on a count mismatch or any exception.
               /// </summary>
               public bool GetVars(int slot, System.Net.IPAddress agentip, string rocommu)
               {
                   try
                   {
                       SnmpPDU pdu = new SnmpPDU();
                       pdu.ProtocolOptions = new UDPProtocolOptions(agentip, 161);
                       pdu.Community = rocommu;
                       pdu.Command = SnmpAPI.GET_REQ_MSG;
                       // Slot 12 yields ".12", which is set on each variable before its
                       // FullSnmpOid is added.
                       string precircontaginfo = '.' + slot.ToString();

                       int i;
                       for (i = 0; i < 15; i++)
                       {
                           vartaginfos[i].ExtraOidString = precircontaginfo;
                           pdu.AddNull(vartaginfos[i].FullSnmpOid);
                       }
                       // Blocks until pduSever returns; any exception it throws is caught below.
                       SnmpPDU ret = pduSever.SyncSendSnmpPdu(pdu);

                       // Exactly 15 bindings are required because indices 0 to 14 are read without
                       // bounds checks.
                       if (ret.VariableBindings.Count != 15)
                       {
                           return false;
                       }

                       // Indices 0 to 5 and index 11 are unboxed from ToValue and must already be
                       // boxed ints. The rest go through int.Parse on the text form.
                       wosOpSwitcherPowerA = (int)ret.GetVariable(0).ToValue();
                       wosOpSwitcherPowerAHI = (int)ret.GetVariable(1).ToValue();
                       wosOpSwitcherPowerALO = (int)ret.GetVariable(2).ToValue();
                       wosOpSwitcherPowerB = (int)ret.GetVariable(3).ToValue();
                       wosOpSwitcherPowerBHI = (int)ret.GetVariable(4).ToValue();
                       wosOpSwitcherPowerBLO = (int)ret.GetVariable(5).ToValue();
                       wosOpSwitcherComPower = int.Parse(ret.GetVariable(6).ToString());
                       wosOpSwitcherComPowerMAX = int.Parse(ret.GetVariable(7).ToString());
                       wosOpSwitcherComPowerMIN = int.Parse(ret.GetVariable(8).ToString());
                       wosOpSwitcherCtrMode = int.Parse(ret.GetVariable(9).ToString());
                       wosOpSwitcherCurChan = int.Parse(ret.GetVariable(10).ToString());
                       wosOpSwitcherCPUTep = (int)ret.GetVariable(11).ToValue();
                       // A reply value whose text is not a whole number in int range makes
                       // int.Parse throw. The later fields then keep their old values and the
                       // method returns false.
                       wosOpSwitcherTotalTime = int.Parse(ret.GetVariable(12).ToString());
                       wosOpSwitcherVersion = int.Parse(ret.GetVariable(13).ToString());
                       wosOpSwitcherWaveLength = int.Parse(ret.GetVariable(14).ToString());

                   }
                   catch (Exception ex)
                   {
                       // Logs only ex.Source, then reports failure.
                       Console.Write(ex.Source);
                       return false;
                   }

                   return true;
               }
		   };
                    
		   /// <summary>
		   /// Same polling pattern with a 17-entry variable list; the first 15 entries line up with
		   /// the 15 fields below in declaration order.
		   /// </summary>
		   public class RFSwitcherVars
           {
			/// <summary>
			/// Written only by GetVars, by reply index in declaration order; 0 until the first
			/// successful read reaches it.
			/// </summary>
			public int wosRFSwitcherPowerA;  
			public int wosRFSwitcherPowerAHI;  
			public int wosRFSwitcherPowerALO;  
			public int wosRFSwitcherPowerB;  
			public int wosRFSwitcherPowerBHI;  
			public int wosRFSwitcherPowerBLO;  
			public int wosRFSwitcherComPower;  
			public int wosRFSwitcherComPowerMAX;  
			public int wosRFSwitcherComPowerMIN;  
			public int wosRFSwitcherCtrMode;  
			public int wosRFSwitcherCurChan;  
			public int wosRFSwitcherCPUTep;  
			public int wosRFSwitcherTotalTime;  
			public int wosRFSwitcherVersion;  
			public int wosRFSwitcherChannel;

            /// <summary>
            /// Seventeen entries, matching the loop bound and count check in GetVars.
            /// </summary>
            public VariableSnmpVar[] vartaginfos = new VariableSnmpVar[17];
			
	       /// <summary>
	       /// Each entry wraps the parameter info tpPrcss gives for its name. The index chosen here
	       /// is the reply index GetVars reads.
	       /// </summary>
	       public RFSwitcherVars()
	       {
			vartaginfos[0] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherPowerA"));
            vartaginfos[1] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherPowerAHI"));
            vartaginfos[2] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherPowerALO"));
            vartaginfos[3] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherPowerB"));
            vartaginfos[4] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherPowerBHI"));
            vartaginfos[5] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherPowerBLO"));
            vartaginfos[6] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherComPower"));
            vartaginfos[7] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherComPowerMAX"));
            vartaginfos[8] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherComPowerMIN"));
            vartaginfos[9] =  new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherCtrMode"));
            vartaginfos[10] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherCurChan"));
            vartaginfos[11] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherCPUTep"));
            vartaginfos[12] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherTotalTime"));
            vartaginfos[13] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherVersion"));
			vartaginfos[14] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherChannel"));
			vartaginfos[15] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherChannelMAX"));
			vartaginfos[16] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherChannelMIN"));

	       } 

            /// <summary>
            /// Polls the 17 OIDs for the slot in one GET and returns false on a wrong count or any
            /// exception. On failure nothing is written to the console, unlike the other readers in
            /// this class.
            /// </summary>
            public bool GetVars(int slot, System.Net.IPAddress agentip, string rocommu)
            {
                try
                {
                    SnmpPDU pdu = new SnmpPDU();
                    pdu.ProtocolOptions = new UDPProtocolOptions(agentip, 161);
                    pdu.Community = rocommu;
                    pdu.Command = SnmpAPI.GET_REQ_MSG;
                    // A dot plus the slot number; for example, slot 1 gives ".1".
                    string precircontaginfo = '.' + slot.ToString();
                    int i;
                    for (i = 0; i < 17; i++)
                    {
                        vartaginfos[i].ExtraOidString = precircontaginfo;
                        pdu.AddNull(vartaginfos[i].FullSnmpOid);

                    }
                    // Synchronous send through pduSever; a null reply fails on the member access
                    // in the count check and is caught.
                    SnmpPDU ret = pduSever.SyncSendSnmpPdu(pdu);

                    // Anything but 17 bindings returns false with no field changed.
                    if (ret.VariableBindings.Count != 17)
                    {
                        return false;
                    }

                    // Every value except index 11 is parsed from its text form with int.Parse;
                    // index 11 is unboxed from ToValue instead.
                    wosRFSwitcherPowerA = int.Parse(ret.GetVariable(0).ToString());
                    wosRFSwitcherPowerAHI = int.Parse(ret.GetVariable(1).ToString());
                    wosRFSwitcherPowerALO = int.Parse(ret.GetVariable(2).ToString());
                    wosRFSwitcherPowerB = int.Parse(ret.GetVariable(3).ToString());
                    wosRFSwitcherPowerBHI = int.Parse(ret.GetVariable(4).ToString());
                    wosRFSwitcherPowerBLO = int.Parse(ret.GetVariable(5).ToString());
                    wosRFSwitcherComPower = int.Parse(ret.GetVariable(6).ToString());
                    wosRFSwitcherComPowerMAX = int.Parse(ret.GetVariable(7).ToString());
                    wosRFSwitcherComPowerMIN = int.Parse(ret.GetVariable(8).ToString());
                    wosRFSwitcherCtrMode = int.Parse(ret.GetVariable(9).ToString());
                    wosRFSwitcherCurChan = int.Parse(ret.GetVariable(10).ToString());
                    wosRFSwitcherCPUTep = (int)ret.GetVariable(11).ToValue();
                    wosRFSwitcherTotalTime = int.Parse(ret.GetVariable(12).ToString());
                    wosRFSwitcherVersion = int.Parse(ret.GetVariable(13).ToString());
                    wosRFSwitcherChannel = int.Parse(ret.GetVariable(14).ToString());


                }

                catch (Exception)
                {
                    // Any failure, including a parse or unboxing error midway, returns false
                    // silently, with fields before the failing index already updated.
                    return false;
                }
               

                return true;

            }
				
	      };

           

		   /// <summary>
		   /// Holds 23 transmitter values. The fields are declared in a different order from
		   /// vartaginfos, and GetVars maps each reply index to its field explicitly.
		   /// </summary>
		   public class TransmitterVars
		   {
			/// <summary>
			/// Values stay 0 until read. A binding whose ToValue is null leaves its field unchanged
			/// rather than failing the whole read.
			/// </summary>
			public int wosTransmitterOutPower;  
			public int wosTransmitterOutPowerHI;  
			public int wosTransmitterOutPowerLO;  
			public int wosTransmitterBias;  
			public int wosTransmitterBiasHI;  
			public int wosTransmitterBiasLO;  
			public int wosTransmitterTemp;  
			public int wosTransmitterTempHI;  
			public int wosTransmitterTempLO;  
			public int wosTransmitterHeating;  
			public int wosTransmitterHeatingHI; 
			public int wosTransmitterHeatingLO;  
			public int wosTransmitterRflevel;  
			public int wosTransmitterRflevelHI;  
			public int wosTransmitterRflevelLO;  
			public int wosTransmitterChannle;  
			public int wosTransmitterTotalTime;  
			public int wosTransmitterVersion;  
			public int wosTransmitterCurRfMode;  
			public int wosTransmitterAGCOffset;  
			public int wosTransmitterLaserCtrl;  
			public int wosTransmitterCPUTep;  
			public int wosTransmitterMGCAtt; 

            /// <summary>
            /// The index order here is the request and reply order, not the field order. Entries 0
            /// to 12 are the main readings and 13 to 22 the HI and LO values.
            /// </summary>
            public VariableSnmpVar[] vartaginfos = new VariableSnmpVar[23];
			
			 /// <summary>
			 /// Builds entries from parameter names. Several names differ from the fields they end
			 /// up in, so the index assignments in GetVars, not the names, decide the mapping.
			 /// </summary>
			 public TransmitterVars()
			 {
              vartaginfos[0] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterOutPower"));              
              vartaginfos[1] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterBias"));                
              vartaginfos[2] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterTemp"));                          
              vartaginfos[3] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterHeating"));                              
              vartaginfos[4] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterRflevel"));                            
              vartaginfos[5] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterChannle"));                                 
              vartaginfos[6] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterTotalTime"));                      
              vartaginfos[7] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterCurRfMode"));                       
              vartaginfos[8] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterAGCOffset"));                           
              vartaginfos[9] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterLaserCtrl"));                                
              vartaginfos[10] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterCPUTep"));                                  
              vartaginfos[11] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterVersion"));                               
              vartaginfos[12] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterMGCAtt"));                             
              vartaginfos[13] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterOutpowerHI"));                        
              vartaginfos[14] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterOutpowerLO"));                        
              vartaginfos[15] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterRflevelHI"));                        
              vartaginfos[16] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterRflevelLO"));                           
              // Entries 17 and 18 use the TecHI and TecLO parameter names; GetVars stores them in
              // wosTransmitterHeatingHI and wosTransmitterHeatingLO.
              vartaginfos[17] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterTecHI"));                               
              vartaginfos[18] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterTecLO"));                               
              // Entries 19 and 20, named LaserTempHI and LaserTempLO, fill wosTransmitterTempHI
              // and wosTransmitterTempLO.
              vartaginfos[19] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterLaserTempHI"));                        
              vartaginfos[20] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterLaserTempLO"));                        
              vartaginfos[21] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterBiasHI"));                             
              vartaginfos[22] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterBiasLO"));
			 } 

            /// <summary>
            /// One GET for all 23 OIDs. Each binding with a non-null value is parsed from text into
            /// its field, and null values are skipped.
            /// </summary>
            public bool GetVars(int slot, System.Net.IPAddress agentip, string rocommu)
            {
                try
                {
                    SnmpPDU pdu = new SnmpPDU();
                    pdu.ProtocolOptions = new UDPProtocolOptions(agentip, 161);
                    pdu.Community = rocommu;
                    pdu.Command = SnmpAPI.GET_REQ_MSG;
                    string precircontaginfo = '.' + slot.ToString();
                    int i;
                    for (i = 0; i < 23; i++)
                    {
                        vartaginfos[i].ExtraOidString = precircontaginfo;
                        pdu.AddNull(vartaginfos[i].FullSnmpOid);

                    }

                    SnmpPDU ret = pduSever.SyncSendSnmpPdu(pdu);

                    // The count must be exactly 23 since indices up to 22 are read.
                    if (ret.VariableBindings.Count != 23)
                    {
                        return false;
                    }

                    // The null check guards only a missing value. A non-null value with
                    // non-numeric text still throws in int.Parse and ends the read with false.
                    if (ret.GetVariable(0).ToValue() != null)
                      wosTransmitterOutPower = int.Parse(ret.GetVariable(0).ToString());

                    if (ret.GetVariable(1).ToValue() != null)
                      wosTransmitterBias = int.Parse(ret.GetVariable(1).ToString());

                    if (ret.GetVariable(2).ToValue() != null)
                      wosTransmitterTemp = int.Parse(ret.GetVariable(2).ToString());

                    if (ret.GetVariable(3).ToValue() != null)
                      wosTransmitterHeating = int.Parse(ret.GetVariable(3).ToString());

                    if (ret.GetVariable(4).ToValue() != null)
                      wosTransmitterRflevel = int.Parse(ret.GetVariable(4).ToString());

                    if (ret.GetVariable(5).ToValue() != null)
                      wosTransmitterChannle = int.Parse(ret.GetVariable(5).ToString());

                    if (ret.GetVariable(6).ToValue() != null)
                      wosTransmitterTotalTime = int.Parse(ret.GetVariable(6).ToString());

                    if (ret.GetVariable(7).ToValue() != null)
                       wosTransmitterCurRfMode = int.Parse(ret.GetVariable(7).ToString());

                    if (ret.GetVariable(8).ToValue() != null)
                      wosTransmitterAGCOffset = int.Parse(ret.GetVariable(8).ToString());

                    if (ret.GetVariable(9).ToValue() != null)
                       wosTransmitterLaserCtrl = int.Parse(ret.GetVariable(9).ToString());

                    if (ret.GetVariable(10).ToValue() != null)
                       wosTransmitterCPUTep = int.Parse(ret.GetVariable(10).ToString());

                    // Index 12 is handled before index 11. Each assignment is independent, so the
                    // order only matters for which fields are already updated when a later parse
                    // throws.
                    if (ret.GetVariable(12).ToValue() != null)
                      wosTransmitterMGCAtt = int.Parse(ret.GetVariable(12).ToString());


                    if (ret.GetVariable(11).ToValue() != null)
                      wosTransmitterVersion = int.Parse(ret.GetVariable(11).ToString());




                    if (ret.GetVariable(13).ToValue() != null)
                      wosTransmitterOutPowerHI = int.Parse(ret.GetVariable(13).ToString());

                    if (ret.GetVariable(14).ToValue() != null)
                      wosTransmitterOutPowerLO = int.Parse(ret.GetVariable(14).ToString());

                    if (ret.GetVariable(15).ToValue() != null)
                      wosTransmitterRflevelHI = int.Parse(ret.GetVariable(15).ToString());

                    if (ret.GetVariable(16).ToValue() != null)
                      wosTransmitterRflevelLO = int.Parse(ret.GetVariable(16).ToString());

                    if (ret.GetVariable(17).ToValue() != null)
                      wosTransmitterHeatingHI = int.Parse(ret.GetVariable(17).ToString());

                    if (ret.GetVariable(18).ToValue() != null)
                      wosTransmitterHeatingLO = int.Parse(ret.GetVariable(18).ToString());

                    if (ret.GetVariable(19).ToValue() != null)
                      wosTransmitterTempHI = int.Parse(ret.GetVariable(19).ToString());

                    if (ret.GetVariable(20).ToValue() != null)
                      wosTransmitterTempLO = int.Parse(ret.GetVariable(20).ToString());

                    if (ret.GetVariable(21).ToValue() != null)
                      wosTransmitterBiasHI = int.Parse(ret.GetVariable(21).ToString());

                    if (ret.GetVariable(22).ToValue() != null)
                      wosTransmitterBiasLO = int.Parse(ret.GetVariable(22).ToString());
                }

                catch (Exception ex)
                {
                    // Same failure handling as the other readers: ex.Source goes to the console,
                    // then false.
                    Console.Write(ex.Source);
                    return false;
                }

                // True even when some fields were skipped for null values, so a success does not
                // mean every field was refreshed.
                return true;
            }			

           } ;





		   public partial class TransproVars
		   {
			/// <summary>
			/// This class declares only fields; each is an int that starts at 0 until some code
			/// assigns it.
			/// </summary>
			public int transproOutPower;  
			public int transproOutPowerAlarmHi;  
			public int transproOutPowerAlarmLo;  
			public int transproOutPowerafteratt;  
			public int transproOutPowerafterattAlarmHi;  
			public int transproOutPowerafterattAlarmLo;  
			public int transproInputPower;  
			public int transproInputPowerAlarmHi;  
			public int transproInputPowerAlarmLo;  
			public int transproLaserBias;  
			public int transproLaserBiasAlarmHi;  
			public int transproLaserBiasAlarmLo;  
			public int transproLaserTemp;  
			public int transproLaserTempAlarmHi;  
			public int transproLaserTempAlarmLo;  
			public int transproLaserTec;  
			public int transproLaserTecAlarmHi;  
			public int transproLaserTecAlarmLo;  
			public int transproRFLevel;  
			public int transproRFLevelAlarmHi;  
			public int transproRFLevelAlarmLo;  
			public int transproOpAttCtrlMode;  
			public int transproOpAttValue; 
			public int transproOtoIPowerDef; 
			public int transproLaserCtrl;
			public int transproCurRFMode;  
			public int transproMGCAtt;  
			public int transproAGCOffset; 
			public int transproChanNum;
			public int transproCPUTemp; 
			public int transproVersion; 
			public int transproWTimer;

		   }
	}
	 
}
