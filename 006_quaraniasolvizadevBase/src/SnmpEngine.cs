/*
 * Builds SNMP request PDUs aimed at UDP port 161 of a given IP address, runs them through a
 * pduItfc.PduSevr, and turns the replies into VariableSnmpVar bindings or common.SnmpTableInfo
 * rows. The usual table path is creatTablePDU followed by ParseTableVars, which walks rows with
 * repeated GETNEXT requests; creatTablePDUWithoutNext followed by ParseTableVarsWithoutNext
 * fetches a single row with one GET. The cut* methods go the other way and turn values to be
 * written into SnmpVarBind lists keyed by the same OIDs. All members are static and share no
 * state, but several of them change the PDU or array passed in, so callers should not reuse those
 * objects expecting them unchanged. The miscellaneous region converts between a count of leading
 * one-bits and a 4-byte mask.
 */
using System;
using System.Collections.Generic;

namespace quarania.solviza.devBase
{
    public class SnmpEngine
    {
        /// <summary>
        /// Fills in the caller's PDU instead of creating one, so any bindings already on
        /// majorVarPdu are kept and the same instance is returned; IPAddress.Parse throws
        /// FormatException if ipAddress is not a valid address.
        /// </summary>
        public static adventnet.snmp.snmp2.SnmpPDU createMajorPDU(string ipAddress,
                adventnet.snmp.snmp2.SnmpPDU majorVarPdu,string pROCommunity,int pSnmpVersion)
        {
            majorVarPdu.Version = pSnmpVersion;
            majorVarPdu.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
            majorVarPdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(System.Net.IPAddress.Parse(ipAddress), 161);
            majorVarPdu.Community = pROCommunity;
            return majorVarPdu;
        }

        /// <summary>
        /// Takes the inclusive slice infos[begincol..endcol] and adds each column OID with a null
        /// value; for example begincol 2 and endcol 4 gives three bindings from infos[2], infos[3]
        /// and infos[4]. Using the bare column OID (MibDefinedOid) lets the GETNEXT walk in
        /// GetMibTableVariables start before the first row.
        /// </summary>
        public static adventnet.snmp.snmp2.SnmpPDU creatTablePDU(string ipAddress, int begincol, int endcol,
                common.VariableSnmpVar[] infos, string pROCommunity, int pSnmpVersion)
        {
            adventnet.snmp.snmp2.SnmpPDU tablePdu = new adventnet.snmp.snmp2.SnmpPDU();
            tablePdu.Version = pSnmpVersion;
            tablePdu.Command = adventnet.snmp.snmp2.SnmpAPI.GETNEXT_REQ_MSG;
            tablePdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(System.Net.IPAddress.Parse(ipAddress), 161);
            tablePdu.Community = pROCommunity;
            tablePdu.VariableBindings.Clear();
            common.VariableSnmpVar[] tmpInfos = new common.VariableSnmpVar[endcol - begincol + 1];
            for (int i = 0; i < tmpInfos.Length; i++)
            {
                // A single missing entry discards the whole PDU, so callers must check for null
                // before sending.
                if (infos[i + begincol] == null)
                {
                    return null;
                }
                tmpInfos[i] = infos[i + begincol];
                tablePdu.AddNull(tmpInfos[i].MibDefinedOid);
            }
            return tablePdu;
        }


        /// <summary>
        /// Same as the range overload but takes every element of infos, so a null anywhere in the
        /// array yields null and an empty array yields a PDU with no bindings.
        /// </summary>
        public static adventnet.snmp.snmp2.SnmpPDU creatTablePDU(string ipAddress,
               common.VariableSnmpVar[] infos,string pROCommunity,int pSnmpVersion)
        {
            adventnet.snmp.snmp2.SnmpPDU tablePdu = new adventnet.snmp.snmp2.SnmpPDU();
            tablePdu.Version = pSnmpVersion;
            tablePdu.Command = adventnet.snmp.snmp2.SnmpAPI.GETNEXT_REQ_MSG;
            tablePdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(System.Net.IPAddress.Parse(ipAddress), 161);
            tablePdu.Community = pROCommunity;


            tablePdu.VariableBindings.Clear();
            common.VariableSnmpVar[] tmpInfos = new common.VariableSnmpVar[infos.Length];
            for (int i = 0; i < tmpInfos.Length; i++)
            {
                if (infos[i] == null)
                {
                    return null;
                }
                tmpInfos[i] = infos[i];
                tablePdu.AddNull(tmpInfos[i].MibDefinedOid);
            }
            return tablePdu;
        }


        /// <summary>
        /// Builds a GET that asks for every sub-variable of one VariableSnmpVar by its full
        /// instance OID (FullSnmpOid), in sub-variable order, so reply bindings line up with
        /// subVariableSnmpVarS by index.
        /// </summary>
        public static adventnet.snmp.snmp2.SnmpPDU createThredParamPDU(string ipAddress,
      common.VariableSnmpVar tmpTagInfo, string pROCommunity, int pSnmpVersion)
        {
            adventnet.snmp.snmp2.SnmpPDU tablePdu = new adventnet.snmp.snmp2.SnmpPDU();
            for (int i = 0; i < tmpTagInfo.subVariableSnmpVarS.Length; i++)
            {
                tablePdu.AddNull(tmpTagInfo.subVariableSnmpVarS[i].FullSnmpOid);
            }
            tablePdu.Version = pSnmpVersion;
            tablePdu.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
            tablePdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(System.Net.IPAddress.Parse(ipAddress), 161);
            tablePdu.Community = pROCommunity;
            return tablePdu;
        }
        /// <summary>
        /// Like createThredParamPDU, but addresses one table row by appending the row index to each
        /// sub-variable's column OID; with number 4 each binding is column OID plus ".4".
        /// </summary>
        public static adventnet.snmp.snmp2.SnmpPDU createThredParamTablePDU(string ipAddress,
   common.VariableSnmpVar tmpTagInfo, string pROCommunity, int pSnmpVersion,int number)
        {
            adventnet.snmp.snmp2.SnmpPDU tablePdu = new adventnet.snmp.snmp2.SnmpPDU();
            for (int i = 0; i < tmpTagInfo.subVariableSnmpVarS.Length; i++)
            {
                tablePdu.AddNull(new adventnet.snmp.snmp2.SnmpOID(tmpTagInfo.subVariableSnmpVarS[i].MibDefinedOid + "." + number.ToString()));
            }
            tablePdu.Version = pSnmpVersion;
            tablePdu.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
            tablePdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(System.Net.IPAddress.Parse(ipAddress), 161);
            tablePdu.Community = pROCommunity;
            return tablePdu;
        }
        /// <summary>
        /// Only the first columsTotal entries of tmpTagInfo are examined, so columsTotal must not
        /// exceed the array length. For each examined entry with withNoThreashold set, the column
        /// OID of its sub-variable at index 6 is requested for rows 1 through rowRumber; rowRumber
        /// 3 gives suffixes .1, .2 and .3. If no entry is flagged, or rowRumber is 0, the PDU has
        /// no bindings.
        /// </summary>
        public static adventnet.snmp.snmp2.SnmpPDU createStatusParamTablePDU(string ipAddress,
  common.VariableSnmpVar[] tmpTagInfo, string pROCommunity, int pSnmpVersion,int rowRumber, int columsTotal)
        {
            adventnet.snmp.snmp2.SnmpPDU tablePdu = new adventnet.snmp.snmp2.SnmpPDU();
            for (int i = 0; i < columsTotal; i++)
            {
                // Every flagged entry must have at least seven sub-variables, because index 6 is
                // read directly.
                if (tmpTagInfo[i].withNoThreashold)
                {
                    for (int j = 0; j < rowRumber; j++)
                    {
                        tablePdu.AddNull(new adventnet.snmp.snmp2.SnmpOID(tmpTagInfo[i].subVariableSnmpVarS[6].MibDefinedOid + "."
                            + (j + 1).ToString()));
                    } 
                }
            }
            tablePdu.Version = pSnmpVersion;
            tablePdu.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
            tablePdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(System.Net.IPAddress.Parse(ipAddress), 161);
            tablePdu.Community = pROCommunity;
            return tablePdu;
        }
        /// <summary>
        /// Same as the overload above but examines every entry of tmpTagInfo instead of a leading
        /// count.
        /// </summary>
        public static adventnet.snmp.snmp2.SnmpPDU createStatusParamTablePDU(string ipAddress,
 common.VariableSnmpVar[] tmpTagInfo, string pROCommunity, int pSnmpVersion,int rowRumber)
        {
            adventnet.snmp.snmp2.SnmpPDU tablePdu = new adventnet.snmp.snmp2.SnmpPDU();
            for (int i = 0; i < tmpTagInfo.Length; i++)
            {
                if (tmpTagInfo[i].withNoThreashold)
                {
                    for (int j = 0; j < rowRumber; j++)
                    {
                        tablePdu.AddNull(new adventnet.snmp.snmp2.SnmpOID(tmpTagInfo[i].subVariableSnmpVarS[6].MibDefinedOid + "."
                            + (j + 1).ToString()));
                    }
                }
            }
            tablePdu.Version = pSnmpVersion;
            tablePdu.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
            tablePdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(System.Net.IPAddress.Parse(ipAddress), 161);
            tablePdu.Community = pROCommunity;
            return tablePdu;
        }

        /// <summary>
        /// Differs from createStatusParamTablePDU only in the row suffixes, which run from 0 to
        /// rowRumber - 1 instead of 1 to rowRumber; rowRumber 3 gives .0, .1 and .2.
        /// </summary>
        public static adventnet.snmp.snmp2.SnmpPDU createStatusParamTablePDUForOtec(string ipAddress,
common.VariableSnmpVar[] tmpTagInfo, string pROCommunity, int pSnmpVersion, int rowRumber)
        {
            adventnet.snmp.snmp2.SnmpPDU tablePdu = new adventnet.snmp.snmp2.SnmpPDU();
            for (int i = 0; i < tmpTagInfo.Length; i++)
            {
                if (tmpTagInfo[i].withNoThreashold)
                {
                    for (int j = 0; j < rowRumber; j++)
                    {
                        tablePdu.AddNull(new adventnet.snmp.snmp2.SnmpOID(tmpTagInfo[i].subVariableSnmpVarS[6].MibDefinedOid + "."
                            + (j).ToString()));
                    }
                }
            }
            tablePdu.Version = pSnmpVersion;
            tablePdu.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
            tablePdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(System.Net.IPAddress.Parse(ipAddress), 161);
            tablePdu.Community = pROCommunity;
            return tablePdu;
        }



        /// <summary>
        /// Selects the same inclusive slice as creatTablePDU but binds full instance OIDs, since
        /// the matching reader sends one GET rather than walking. The GETNEXT command set here is
        /// replaced by GET when the PDU goes through GetMibTableVariablesWithoutNext.
        /// </summary>
        public static adventnet.snmp.snmp2.SnmpPDU creatTablePDUWithoutNext(string ipAddress, int begincol, int endcol,
            common.VariableSnmpVar[] infos, string pROCommunity, int pSnmpVersion)
        {
            adventnet.snmp.snmp2.SnmpPDU tablePdu = new adventnet.snmp.snmp2.SnmpPDU();
            tablePdu.Version = pSnmpVersion;
            tablePdu.Command = adventnet.snmp.snmp2.SnmpAPI.GETNEXT_REQ_MSG;
            tablePdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(System.Net.IPAddress.Parse(ipAddress), 161);
            tablePdu.Community = pROCommunity;
            tablePdu.VariableBindings.Clear();
            common.VariableSnmpVar[] tmpInfos = new common.VariableSnmpVar[endcol - begincol + 1];
            for (int i = 0; i < tmpInfos.Length; i++)
            {
                if (infos[i + begincol] == null)
                {
                    return null;
                }
                tmpInfos[i] = infos[i + begincol];
                tablePdu.AddNull(tmpInfos[i].FullSnmpOid);
            }
            return tablePdu;
        }


        private static common.SnmpTableInfo
           GetMibTableVariables(adventnet.snmp.snmp2.SnmpPDU outpdu, pduItfc.PduSevr server)
        {
            common.SnmpTableInfo tableInfo = new common.SnmpTableInfo();
            int[] tmpObj = null;
            // An empty request yields a SnmpTableInfo with no columns and no rows, without any
            // network traffic.
            if (outpdu.VariableBindings.Count > 0)
            {
                tableInfo.ColNum = outpdu.VariableBindings.Count;
                int[] tmpObj1 = outpdu.GetVariableBinding(0).ObjectID.ToIntArray();

                if (outpdu.VariableBindings.Count > 1)
                {
                    tmpObj = outpdu.GetVariableBinding(1).ObjectID.ToIntArray();
                }
                outpdu.Command = adventnet.snmp.snmp2.SnmpAPI.GETNEXT_REQ_MSG;
                do
                {
                    // The same PDU object is resent on every pass, so its request id is reset to 0
                    // before each send.
                    outpdu.Reqid = 0;
                    adventnet.snmp.snmp2.SnmpPDU rsPdu = server.SyncSendSnmpPdu(outpdu);
                    // A null reply stops the walk but keeps the rows already read; IsNetErr lets
                    // callers tell this from a normal end of table.
                    if (rsPdu == null)
                    {
                        tableInfo.IsNetErr = true;//network error!
                        break;
                    }
                    // A reply with a different binding count or a non-zero error status also stops
                    // the walk quietly, with no flag set, keeping rows read so far.
                    if (rsPdu.VariableBindings.Count != tableInfo.ColNum)
                    {
                        break;
                    }
                    if (rsPdu.Errstat != adventnet.snmp.snmp2.SnmpAPI.NOERROR)
                    {
                        break;
                    }
                    int[] asd = rsPdu.GetVariableBinding(0).ObjectID.ToIntArray();
                    // A reply OID no longer than the column OID cannot be an instance under that
                    // column, so it is treated as the end of the table.
                    if (asd.Length <= tmpObj1.Length)
                    {
                        break;
                    }
                    // Compares the column prefix from its last sub-identifier back to the first;
                    // any mismatch means the agent has moved past this column.
                    for (int j = tmpObj1.Length - 1; j >= 0; j--)
                    {
                        if (asd[j] != tmpObj1[j])
                        {
                            return tableInfo;
                        }
                    }
                    // Only the second column is checked in addition to the first; columns from the
                    // third on are not prefix-checked.
                    if (outpdu.VariableBindings.Count > 1)
                    {
                        asd = rsPdu.GetVariableBinding(1).ObjectID.ToIntArray();
                        if (asd.Length <= tmpObj.Length)
                        {
                            break;
                        }
                        for (int j = tmpObj.Length - 1; j >= 0; j--)
                        {
                            if (asd[j] != tmpObj[j])
                            {
                                return tableInfo;
                            }
                        }
                    }
                    // Cells are stored row after row, so a cell sits at RowNum * ColNum + column
                    // in TableCells.
                    for (int i = 0; i < rsPdu.VariableBindings.Count; i++)
                    {
                        tableInfo.TableCells.Add(rsPdu.GetVariableBinding(i));
                    }
                    tableInfo.RowNum++;
                    // The next request asks for whatever follows this row's OIDs in every column,
                    // which advances all columns by one row together.
                    outpdu.VariableBindings.Clear();
                    for (int i = 0; i < tableInfo.ColNum; i++)
                    {
                        outpdu.AddNull(rsPdu.GetVariableBinding(i).ObjectID);
                    }

                } while (true);

            }
            return tableInfo;
        }



        /// <summary>
        /// Reads exactly one row with a single GET using the OIDs already in the PDU, which must be
        /// full instance OIDs such as those from creatTablePDUWithoutNext. Unlike the walking
        /// reader, any failure (no reply, wrong binding count, error status) returns null rather
        /// than a partly filled result, and no prefix check is made.
        /// </summary>
        private static common.SnmpTableInfo
          GetMibTableVariablesWithoutNext(adventnet.snmp.snmp2.SnmpPDU outpdu, pduItfc.PduSevr server)
        {
            common.SnmpTableInfo tableInfo = new common.SnmpTableInfo();
            int[] tmpObj = null;
            if (outpdu.VariableBindings.Count > 0)
            {
                tableInfo.ColNum = outpdu.VariableBindings.Count;
                int[] tmpObj1 = outpdu.GetVariableBinding(0).ObjectID.ToIntArray();
                if (outpdu.VariableBindings.Count > 1)
                {
                    tmpObj = outpdu.GetVariableBinding(1).ObjectID.ToIntArray();
                }
                outpdu.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
                outpdu.Reqid = 0;
                adventnet.snmp.snmp2.SnmpPDU rsPdu = server.SyncSendSnmpPdu(outpdu);
                if (rsPdu == null)
                { return null; }
                if (rsPdu.VariableBindings.Count != tableInfo.ColNum)
                {return null; }
                if (rsPdu.Errstat != adventnet.snmp.snmp2.SnmpAPI.NOERROR)
                {  return null; }
                for (int i = 0; i < rsPdu.VariableBindings.Count; i++)
                {
                    tableInfo.TableCells.Add(rsPdu.GetVariableBinding(i));
                }
                tableInfo.RowNum++;            
            }
            return tableInfo;
        }

        /// <summary>
        /// Copies reply bindings into the given array by position, so inpdu must answer the
        /// variables in the same order they were requested. A count mismatch returns null and
        /// leaves the array unchanged; a null binding throws after earlier elements have already
        /// been updated. The returned array is the same instance that was passed in.
        /// </summary>
        public static  common.VariableSnmpVar[]  ParseBasicVars(common.VariableSnmpVar[] specificVar,adventnet.snmp.snmp2.SnmpPDU inpdu)
        {
            if (inpdu.VariableBindings.Count != specificVar.Length)
            {
                return null;
            }
            for (int i = 0; i < specificVar.Length; i++)
            {

                specificVar[i].CurrentVarBind = inpdu.GetVariableBinding(i);
       
                if (specificVar[i].CurrentVarBind == null)
                {
                  throw  new Exception("paramGetException,Failed!");
                }
            }
            return specificVar;
        }


        /// <summary>
        /// The tableInfo argument is ignored and replaced, so the caller's object is not filled;
        /// callers must use the returned value.
        /// </summary>
        public static common.SnmpTableInfo ParseTableVars(adventnet.snmp.snmp2.SnmpPDU inpdu, common.SnmpTableInfo tableInfo, pduItfc.PduSevr pPduSevr)
        {
            tableInfo= GetMibTableVariables(inpdu, pPduSevr);
            return tableInfo;
        }
        /// <summary>
        /// As with ParseTableVars, the tableInfo argument is replaced; a null return means the
        /// single GET failed.
        /// </summary>
        public static common.SnmpTableInfo ParseTableVarsWithoutNext(adventnet.snmp.snmp2.SnmpPDU inpdu, common.SnmpTableInfo tableInfo, pduItfc.PduSevr pPduSevr)
        {
            tableInfo = GetMibTableVariablesWithoutNext(inpdu, pPduSevr);
            return tableInfo;
        }



        /// <summary>
        /// Reads the first byte of the value bound to element 5 of tmpTagInfo. A missing element,
        /// an unread binding or an empty value makes the code throw, and the catch turns that into
        /// 0, so 0 cannot be told apart from a stored zero byte.
        /// </summary>
        public static sbyte prasetalarmEnableFromTmpTagInfo(common.VariableSnmpVar[] tmpTagInfo)
        {
            int i = 5;
            try
            {
                System.SByte retuenSByte = tmpTagInfo[i].CurrentVarBind.Variable.ToBytes()[0];
                return retuenSByte;
            }
            catch (System.Exception)
             {
                return 0;
            }
        }
        /// <summary>
        /// Converts the values bound to the first five elements into display strings. Each line
        /// reads tmpTagInfo[j] as the receiver before j++ runs in the argument, so both refer to
        /// the same element. Any exception returns null instead of a partly filled array.
        /// </summary>
        public static string[] praseTholdValueFromTmpTagInfo(common.VariableSnmpVar[] tmpTagInfo)
        {
            int j = 0;
            string[] tmpReturn = new string[5];
            try
            {
                tmpReturn[0] = tmpTagInfo[j].ToDispString(tmpTagInfo[j++].CurrentVarBind);
                tmpReturn[1] = tmpTagInfo[j].ToDispString(tmpTagInfo[j++].CurrentVarBind);
                tmpReturn[2] = tmpTagInfo[j].ToDispString(tmpTagInfo[j++].CurrentVarBind);
                tmpReturn[3] = tmpTagInfo[j].ToDispString(tmpTagInfo[j++].CurrentVarBind);
                tmpReturn[4] = tmpTagInfo[j].ToDispString(tmpTagInfo[j++].CurrentVarBind);
                return tmpReturn;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds SET bindings for one table row, with OIDs made of column OID plus ".rowNumber".
        /// pmSetList is indexed in step with sub-variables 0 to 4, and a sub-variable is skipped
        /// when it has no current binding, which leaves that pmSetList slot unused. The byte from
        /// sByte is always written to sub-variable 5 as a one-byte string, whether or not that
        /// sub-variable was read.
        /// </summary>
        public static List<adventnet.snmp.snmp2.SnmpVarBind> cutTableVaribaleWithShold(WosParamForSetInfo paramSetList,
            common.VariableSnmpVar tmpTagInfo, int rowNumber)
        {
            List<adventnet.snmp.snmp2.SnmpVarBind> tReturn = new List<adventnet.snmp.snmp2.SnmpVarBind>();
            int i = 0;
            for (i = 0; i < 5; i++)
            {
                if (tmpTagInfo.subVariableSnmpVarS[i].CurrentVarBind != null)
                {
                    tReturn.Add(new adventnet.snmp.snmp2.SnmpVarBind(new adventnet.snmp.snmp2.SnmpOID(tmpTagInfo.subVariableSnmpVarS[i].MibDefinedOid + "." + rowNumber.ToString())
                        , new adventnet.snmp.snmp2.SnmpInt(paramSetList.pmSetList[ i])));
                }
            }
            tReturn.Add(new adventnet.snmp.snmp2.SnmpVarBind(new adventnet.snmp.snmp2.SnmpOID(tmpTagInfo.subVariableSnmpVarS[5].MibDefinedOid + "." + rowNumber.ToString())
                , new adventnet.snmp.snmp2.SnmpString(new System.SByte[] { paramSetList.sByte })));
            return tReturn;
        }
        /// <summary>
        /// Returns an empty list when the variable has no current binding; otherwise writes only
        /// paramSetList[0] as an integer to the column OID at rowNumber.
        /// </summary>
        public static List<adventnet.snmp.snmp2.SnmpVarBind> cutTableVaribaleSingle(int[] paramSetList,
          common.VariableSnmpVar tmpTagInfo, int rowNumber)
        {
            List<adventnet.snmp.snmp2.SnmpVarBind> tReturn = new List<adventnet.snmp.snmp2.SnmpVarBind>();
            if (tmpTagInfo.CurrentVarBind != null)
            {
                tReturn.Add(new adventnet.snmp.snmp2.SnmpVarBind(new adventnet.snmp.snmp2.SnmpOID(tmpTagInfo.MibDefinedOid + "." + rowNumber.ToString())
                    , new adventnet.snmp.snmp2.SnmpInt(paramSetList[0])));
            }
            return tReturn;
        }

        /// <summary>
        /// Same as cutTableVaribaleSingle but for a scalar, using the full instance OID instead of
        /// a row suffix.
        /// </summary>
        public static List<adventnet.snmp.snmp2.SnmpVarBind> cutMajorVaribaleSingle(int[] paramSetList,
  common.VariableSnmpVar tmpTagInfo)
        {
            List<adventnet.snmp.snmp2.SnmpVarBind> tReturn = new List<adventnet.snmp.snmp2.SnmpVarBind>();
            if (tmpTagInfo.CurrentVarBind != null)
            {
                tReturn.Add(new adventnet.snmp.snmp2.SnmpVarBind(tmpTagInfo.FullSnmpOid
                    , new adventnet.snmp.snmp2.SnmpInt(paramSetList[0])));
            }
            return tReturn;
        }

        /// <summary>
        /// Scalar form of cutTableVaribaleWithShold: the same skipping rule for sub-variables 0 to
        /// 4 and the same unconditional one-byte string for sub-variable 5, but addressed by full
        /// instance OIDs.
        /// </summary>
        public static List<adventnet.snmp.snmp2.SnmpVarBind> cutMajorVaribaleWithThold(WosParamForSetInfo paramSetList,
     common.VariableSnmpVar tmpTagInfo)
        {
            List<adventnet.snmp.snmp2.SnmpVarBind> tReturn = new List<adventnet.snmp.snmp2.SnmpVarBind>();
            int i = 0;
            for (i = 0; i < 5; i++)
            {
                if (tmpTagInfo.subVariableSnmpVarS[i].CurrentVarBind != null)
                {
                    tReturn.Add(new adventnet.snmp.snmp2.SnmpVarBind(tmpTagInfo.subVariableSnmpVarS[i].FullSnmpOid
                        , new adventnet.snmp.snmp2.SnmpInt(paramSetList.pmSetList[  i])));
                }
            }
            tReturn.Add(new adventnet.snmp.snmp2.SnmpVarBind(tmpTagInfo.subVariableSnmpVarS[5].FullSnmpOid
                , new adventnet.snmp.snmp2.SnmpString(new System.SByte[] { paramSetList.sByte })));
            return tReturn;
        }
        #region miscellaneous

        /// <summary>
        /// Turns a count of leading one-bits into a 4-byte mask, with the most significant bit
        /// first in each byte and byte 0 first; 20 gives FF FF F0 00. A value of 0 or less gives
        /// all zeros, and a value above 32 throws IndexOutOfRangeException when indexing the
        /// 32-slot array.
        /// </summary>
        public static Byte[] maskIntToBytes(int pIntValue)
        {
            // Holds one slot per mask bit, 32 in all, with 1 marking a set bit; the second loop
            // packs each group of eight slots into one byte.
            byte[] bytesMask = new byte[4 * 8];
            for (int i = 0; i < pIntValue; i++)
            {
                bytesMask[i] = (byte)1;
            }

            Byte[] bytesReturn = new Byte[4];
            for (int j = 0; j < bytesReturn.Length; j++)
            {
                int x = 8 * j;
                if (bytesMask[x++] == 1)
                {
                    bytesReturn[j] |= (byte)0x80;
                }
                if (bytesMask[x++] == 1)
                {
                    bytesReturn[j] |= (byte)0x40;
                }
                if (bytesMask[x++] == 1)
                {
                    bytesReturn[j] |= (byte)0x20;
                }
                if (bytesMask[x++] == 1)
                {
                    bytesReturn[j] |= (byte)0x10;
                }
                if (bytesMask[x++] == 1)
                {
                    bytesReturn[j] |= (byte)0x08;
                }
                if (bytesMask[x++] == 1)
                {
                    bytesReturn[j] |= (byte)0x04;
                }
                if (bytesMask[x++] == 1)
                {
                    bytesReturn[j] |= (byte)0x02;
                }
                if (bytesMask[x++] == 1)
                {
                    bytesReturn[j] |= (byte)0x01;
                }
            }
            return bytesReturn;
        }

        /// <summary>
        /// Counts consecutive one-bits from the most significant bit of byte 0, stopping at the
        /// first zero bit anywhere. FF FF F0 00 gives 20, and FF 00 FF 00 gives 8 because bits
        /// after the first zero are ignored. This inverts maskIntToBytes for counts 0 to 32, and an
        /// empty array gives 0.
        /// </summary>
        public static int maskBytesToInt(byte[] pBytesValue)
        {
            int intRet = 0;
            for (int i = 0; i < pBytesValue.Length; i++)
            {
                // Each break leaves the outer loop, not just the current byte, so later bytes are
                // never examined once a zero bit is seen.
                if ((pBytesValue[i] & 0x80) == 0) break;
                intRet++;
                if ((pBytesValue[i] & 0x40) == 0) break;
                intRet++;
                if ((pBytesValue[i] & 0x20) == 0) break;
                intRet++;
                if ((pBytesValue[i] & 0x10) == 0) break;
                intRet++;
                if ((pBytesValue[i] & 0x08) == 0) break;
                intRet++;
                if ((pBytesValue[i] & 0x04) == 0) break;
                intRet++;
                if ((pBytesValue[i] & 0x02) == 0) break;
                intRet++;
                if ((pBytesValue[i] & 0x01) == 0) break;
                intRet++;
            }
            return intRet;
        }

        #endregion miscellaneous
    }
}
