/*
 * Handlers here let a user with write rights edit receiver, return-receiver and transmitter
 * parameters of an online device and send each new value to it by SNMP set. Most handlers follow
 * the same path: check setDeviceAuth, check that DeviceBaseRef exists and is online, seed a
 * CDialogInputString with the cached current value, show it modally, and, if the value object
 * reports IsValid, convert the text to an int, range-check some fields, and send one SnmpVarBind
 * through SetAgentVariables to the device's NetAddress with its RWCommunity. A fixed index into
 * the vartaginfos or vartaginfos1 array of the shared variable objects picks the OID, so each
 * index chooses one parameter. Failures are shown in a message box, and none of these handlers
 * writes the new value back into the cached fields.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using quarania.solviza.common;
using adventnet.snmp.snmp2;

using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Data.OleDb;
using quarania.solviza.devBase;
using alarmLog;


namespace VDevs.Model
{
    #region CViewWos3KNew
    public partial class CViewWos3KNew : CViewDevBase
    {
        /// <summary>
        /// Sets the RF switch mode for channels A to D of the pro return receiver; the prompt
        /// offers 0 for auto and 1 for manual. The sender's Name picks both the cached field that
        /// seeds the dialog and the vartaginfos1 entry that is written: A uses 4, B 5, C 6, D 7.
        /// Only Convert.ToInt32 checks the value, so any integer, such as 7, is sent as entered.
        /// </summary>
        private void tBxProReRecvSWMd_DoubleClick(object sender, System.EventArgs e)
        {
            // A zero setDeviceAuth means the view has no write rights, so the handler returns
            // silently without opening a dialog or showing a message.
            if (setDeviceAuth == 0)
                return;
            TextBox o = new TextBox();
            CDeviceBase t = this.DeviceBaseRef;
            // A missing or offline device also ends the handler before any dialog opens, so no
            // SNMP set is ever attempted against it.
            if (t == null) return;
            if (!(t.IsOnline)) return;
            o = sender as TextBox;
            // The control's Name must match a case label exactly; any other name matches no case
            // and the handler does nothing.
            switch (o.Name)
            {
                case "tBxProReRecvSWMdA":
                    try {
                        CDialogInputString.CInputStringValue st;
                        CDialogInputString ds;
                        // The dialog is seeded with the cached mode as text, and st is the object
                        // through which the dialog hands back both the edited text and IsValid.
                        st = (new CDialogInputString.CInputStringValue(myProRetReceiverVars.wosProReReceiverRFSwModeA.ToString()));
                        using (ds = (new CDialogInputString(ClsLanguageExmp.isEn ? "0:Auto 1:Manual" : "0:自动 1:手动", " ", st)))
                        {
                            // The dialog is modal with amppMAIN as owner, and the using block
                            // disposes it before the result is read; the result is still read from
                            // st, which is a separate object held by this method.
                            ds.ShowDialog(amppMAIN);
                        }
                        // A value is sent only when st reports IsValid; otherwise the handler ends
                        // here with no set and no message.
                        if (st.IsValid)
                        {
                            int outst;
                            // Text that is not a whole number, such as "1.5", makes
                            // Convert.ToInt32 throw FormatException, and a value beyond the int
                            // range throws OverflowException; both land in the catch below, so
                            // nothing is sent.
                            outst = Convert.ToInt32(st.InputString);
                            // The SNMP set carries one varbind; index 4 of vartaginfos1 is the OID
                            // for channel A's mode.
                            SnmpVarBind[] vbsOut = { new SnmpVarBind(myProRetReceiverVars.vartaginfos1[4].FullSnmpOid, new SnmpInt(outst)) };
                            // IPAddress.Parse throws if NetAddress is not a valid IP literal, and
                            // that error also ends in the message box below.
                            SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Every failure in the block reaches this catch: parse errors, address
                        // errors and exceptions from SetAgentVariables. The error is shown once
                        // and the set is not retried.
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "tBxProReRecvSWMdB":
                    try
                    {
                        CDialogInputString.CInputStringValue st;
                        CDialogInputString ds;
                        st = (new CDialogInputString.CInputStringValue(myProRetReceiverVars.wosProReReceiverRFSwModeB.ToString()));
                        // The prompt is the same for all four channels; only the seeded field and
                        // the OID index differ from case to case.
                        using (ds = (new CDialogInputString(ClsLanguageExmp.isEn ? "0:Auto 1:Manual" : "0:自动 1:手动", "  ", st)))
                        {
                            ds.ShowDialog(amppMAIN);
                        }
                        if (st.IsValid)
                        {
                            int outst;
                            outst = Convert.ToInt32(st.InputString);
                            // Channel B's mode is written through index 5 of vartaginfos1.
                            SnmpVarBind[] vbsOut = { new SnmpVarBind(myProRetReceiverVars.vartaginfos1[5].FullSnmpOid, new SnmpInt(outst)) };
                            SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "tBxProReRecvSWMdC":
                    try
                    {
                        CDialogInputString.CInputStringValue st;
                        CDialogInputString ds;
                        st = (new CDialogInputString.CInputStringValue(myProRetReceiverVars.wosProReReceiverRFSwModeC.ToString()));
                        using (ds = (new CDialogInputString(ClsLanguageExmp.isEn ? "0:Auto 1:Manual" : "0:自动 1:手动", "  ", st)))
                        {
                            ds.ShowDialog(amppMAIN);
                        }
                        if (st.IsValid)
                        {
                            int outst;
                            outst = Convert.ToInt32(st.InputString);
                            // Channel C's mode is written through index 6 of vartaginfos1.
                            SnmpVarBind[] vbsOut = { new SnmpVarBind(myProRetReceiverVars.vartaginfos1[6].FullSnmpOid, new SnmpInt(outst)) };
                            SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "tBxProReRecvSWMdD":
                    try
                    {
                        CDialogInputString.CInputStringValue st;
                        CDialogInputString ds;
                        st = (new CDialogInputString.CInputStringValue(myProRetReceiverVars.wosProReReceiverRFSwModeD.ToString()));
                        using (ds = (new CDialogInputString(ClsLanguageExmp.isEn ? "0:Auto 1:Manual" : "0:自动 1:手动", "  ", st)))
                        {
                            ds.ShowDialog(amppMAIN);
                        }
                        if (st.IsValid)
                        {
                            int outst;
                            outst = Convert.ToInt32(st.InputString);
                            // Channel D's mode is written through index 7 of vartaginfos1.
                            SnmpVarBind[] vbsOut = { new SnmpVarBind(myProRetReceiverVars.vartaginfos1[7].FullSnmpOid, new SnmpInt(outst)) };
                            SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets the RF switch status for channels A to D; the prompt offers 0 for open and 1 for
        /// close. Indices 8 to 11 of vartaginfos1 select the OIDs. Each channel is editable only
        /// while its matching mode field is nonzero. For example, if wosProReReceiverRFSwModeB is
        /// 0, double-clicking tBxProReRecvSWStaB returns at once without opening the dialog.
        /// </summary>
        private void tBxProReRecvSWSta_DoubleClick(object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0)
                return;
            TextBox o = new TextBox();
            CDeviceBase t = this.DeviceBaseRef;
            if (t == null) return;
            if (!(t.IsOnline)) return;
            o = sender as TextBox;
            switch (o.Name)
            {
                case "tBxProReRecvSWStaA":
                    // The check uses the cached mode value, so a mode changed by the handler above
                    // has no effect here until that cached field itself changes.
                    if (myProRetReceiverVars.wosProReReceiverRFSwModeA == 0)
                        return;
                    try
                    {
                        CDialogInputString.CInputStringValue st;
                        CDialogInputString ds;
                        st = (new CDialogInputString.CInputStringValue(myProRetReceiverVars.wosProReReceiverRFSwStatusA.ToString()));
                        using (ds = (new CDialogInputString(ClsLanguageExmp.isEn ? "0:Open 1:Close" : "0:开启 1:关断", "  ", st)))
                        {
                            ds.ShowDialog(amppMAIN);
                        }
                        if (st.IsValid)
                        {
                            int outst;
                            outst = Convert.ToInt32(st.InputString);
                            // Channel A's status is written through index 8 of vartaginfos1.
                            SnmpVarBind[] vbsOut = { new SnmpVarBind(myProRetReceiverVars.vartaginfos1[8].FullSnmpOid, new SnmpInt(outst)) };
                            SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "tBxProReRecvSWStaB":
                    if (myProRetReceiverVars.wosProReReceiverRFSwModeB == 0)
                        return;
                    try
                    {
                        CDialogInputString.CInputStringValue st;
                        CDialogInputString ds;
                        st = (new CDialogInputString.CInputStringValue(myProRetReceiverVars.wosProReReceiverRFSwStatusB.ToString()));
                        using (ds = (new CDialogInputString(ClsLanguageExmp.isEn ? "0:Open 1:Close" : "0:开启 1:关断", "  ", st)))
                        {
                            ds.ShowDialog(amppMAIN);
                        }
                        if (st.IsValid)
                        {
                            int outst;
                            outst = Convert.ToInt32(st.InputString);
                            // Channel B's status is written through index 9 of vartaginfos1.
                            SnmpVarBind[] vbsOut = { new SnmpVarBind(myProRetReceiverVars.vartaginfos1[9].FullSnmpOid, new SnmpInt(outst)) };
                            SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "tBxProReRecvSWStaC":
                    if (myProRetReceiverVars.wosProReReceiverRFSwModeC == 0)
                        return;
                    try
                    {
                        CDialogInputString.CInputStringValue st;
                        CDialogInputString ds;
                        st = (new CDialogInputString.CInputStringValue(myProRetReceiverVars.wosProReReceiverRFSwStatusC.ToString()));
                        using (ds = (new CDialogInputString(ClsLanguageExmp.isEn ? "0:Open 1:Close" : "0:开启 1:关断", "  ", st)))
                        {
                            ds.ShowDialog(amppMAIN);
                        }
                        if (st.IsValid)
                        {
                            int outst;
                            outst = Convert.ToInt32(st.InputString);
                            // Channel C's status is written through index 10 of vartaginfos1.
                            SnmpVarBind[] vbsOut = { new SnmpVarBind(myProRetReceiverVars.vartaginfos1[10].FullSnmpOid, new SnmpInt(outst)) };
                            SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "tBxProReRecvSWStaD":
                    if (myProRetReceiverVars.wosProReReceiverRFSwModeD == 0)
                        return;
                    try
                    {
                        CDialogInputString.CInputStringValue st;
                        CDialogInputString ds;
                        st = (new CDialogInputString.CInputStringValue(myProRetReceiverVars.wosProReReceiverRFSwStatusD.ToString()));
                        using (ds = (new CDialogInputString(ClsLanguageExmp.isEn ? "0:Open 1:Close" : "0:开启 1:关断", "  ", st)))
                        {
                            ds.ShowDialog(amppMAIN);
                        }
                        if (st.IsValid)
                        {
                            int outst;
                            outst = Convert.ToInt32(st.InputString);
                            // Channel D's status is written through index 11 of vartaginfos1.
                            SnmpVarBind[] vbsOut = { new SnmpVarBind(myProRetReceiverVars.vartaginfos1[11].FullSnmpOid, new SnmpInt(outst)) };
                            SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets the MGC value in dB for return-receiver channels A to D, written through
        /// vartaginfos entries 24 to 27 of myRetReceiverVars. The allowed range depends on the same
        /// channel's AGCATT field: when it is nonzero, 0 to 20 is accepted, and when it is zero, 0
        /// to 10. For example, with wosReReceiverAGCATTA at 1 an input of 15 is sent, but with it
        /// at 0 the same 15 is rejected and nothing is sent.
        /// </summary>
        private void textBox2MGC_DoubleClick(object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0)
                return;
            TextBox o = new TextBox();
            CDeviceBase t = this.DeviceBaseRef;
            if (t == null) return;
            if (!(t.IsOnline)) return;
            o = sender as TextBox;
            switch (o.Name)
            {
                case "textBox2MGCA":
                    try
                    {
                        CDialogInputString.CInputStringValue st;
                        CDialogInputString ds;
                        st = (new CDialogInputString.CInputStringValue(myRetReceiverVars.wosReReceiverMGCA.ToString()));
                        using (ds = (new CDialogInputString("(dB)", "  ", st)))
                        {
                            ds.ShowDialog(amppMAIN);
                        }
                        if (st.IsValid)
                        {
                            int outst;
                            outst = Convert.ToInt32(st.InputString);
                            // The range is chosen from the cached AGCATT value at the moment of
                            // the double-click; both bounds are inclusive, so 0, 10 and 20 pass
                            // where their range allows them.
                            if (myRetReceiverVars.wosReReceiverAGCATTA != 0)
                            {
                                // The range exception is thrown inside the try, so it reaches the
                                // same catch and the user sees the localized text returned by
                                // formGet instead of a parse message.
                                if ((outst > 20) || (outst < 0))
                                    throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                            }else
                            {
                                if ((outst > 10) || (outst < 0))
                                    throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                            }
                            // Channel A's MGC is written through index 24; B, C and D use 25, 26
                            // and 27 in the same order.
                            SnmpVarBind[] vbsOut = { new SnmpVarBind(myRetReceiverVars.vartaginfos[24].FullSnmpOid, new SnmpInt(outst)) };
                            SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "textBox2MGCB":
                    try
                    {
                        CDialogInputString.CInputStringValue st;
                        CDialogInputString ds;
                        st = (new CDialogInputString.CInputStringValue(myRetReceiverVars.wosReReceiverMGCB.ToString()));
                        using (ds = (new CDialogInputString("(dB)", "  ", st)))
                        {
                            ds.ShowDialog(amppMAIN);
                        }
                        if (st.IsValid)
                        {
                            int outst;
                            outst = Convert.ToInt32(st.InputString);
                            // Channel B's bound comes from wosReReceiverAGCATTB, following the
                            // same 20-or-10 rule as channel A.
                            if (myRetReceiverVars.wosReReceiverAGCATTB != 0)
                            {
                                if ((outst > 20) || (outst < 0))
                                    throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                            }
                            else
                            {
                                if ((outst > 10) || (outst < 0))
                                    throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                            }
                            SnmpVarBind[] vbsOut = { new SnmpVarBind(myRetReceiverVars.vartaginfos[25].FullSnmpOid, new SnmpInt(outst)) };
                            SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "textBox2MGCC":
                    try
                    {
                        CDialogInputString.CInputStringValue st;
                        CDialogInputString ds;
                        st = (new CDialogInputString.CInputStringValue(myRetReceiverVars.wosReReceiverMGCC.ToString()));
                        using (ds = (new CDialogInputString("(dB)", "  ", st)))
                        {
                            ds.ShowDialog(amppMAIN);
                        }
                        if (st.IsValid)
                        {
                            int outst;
                            outst = Convert.ToInt32(st.InputString);
                            if (myRetReceiverVars.wosReReceiverAGCATTC != 0)
                            {
                                if ((outst > 20) || (outst < 0))
                                    throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                            }
                            else
                            {
                                if ((outst > 10) || (outst < 0))
                                    throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                            }
                            SnmpVarBind[] vbsOut = { new SnmpVarBind(myRetReceiverVars.vartaginfos[26].FullSnmpOid, new SnmpInt(outst)) };
                            SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "textBox2MGCD":
                    try
                    {
                        CDialogInputString.CInputStringValue st;
                        CDialogInputString ds;
                        st = (new CDialogInputString.CInputStringValue(myRetReceiverVars.wosReReceiverMGCD.ToString()));
                        using (ds = (new CDialogInputString("(dB)", "  ", st)))
                        {
                            ds.ShowDialog(amppMAIN);
                        }
                        if (st.IsValid)
                        {
                            int outst;
                            outst = Convert.ToInt32(st.InputString);
                            if (myRetReceiverVars.wosReReceiverAGCATTD != 0)
                            {
                                if ((outst > 20) || (outst < 0))
                                    throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                            }
                            else
                            {
                                if ((outst > 10) || (outst < 0))
                                    throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                            }
                            SnmpVarBind[] vbsOut = { new SnmpVarBind(myRetReceiverVars.vartaginfos[27].FullSnmpOid, new SnmpInt(outst)) };
                            SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets the main receiver's ATT value in dB. The dialog is seeded from wosReceiverMGC and
        /// the result is written through vartaginfos index 8. The bounds are the cached
        /// wosReceiverMGCMIN and wosReceiverMGCMAX, both inclusive; with 0 and 20 cached, for
        /// example, 20 is sent and 21 is rejected.
        /// </summary>
        private void textBox1ATT_DoubleClick(object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0)
                return;
            CDeviceBase t = this.DeviceBaseRef;
            if (t == null) return;
            if (!(t.IsOnline)) return;
            try
            {
                CDialogInputString.CInputStringValue st;
                CDialogInputString ds;
                st = (new CDialogInputString.CInputStringValue(myReceiverVars.wosReceiverMGC.ToString()));
                using (ds = (new CDialogInputString("ATT(dB)", "  ", st)))
                {
                    ds.ShowDialog(amppMAIN);
                }
                if (st.IsValid)
                {
                    int outst;
                    outst = Convert.ToInt32(st.InputString);
                    // If the cached minimum is greater than the cached maximum, no input can pass
                    // this check and every attempt ends in the range message.
                    if ((outst > myReceiverVars.wosReceiverMGCMAX) || (outst < myReceiverVars.wosReceiverMGCMIN))
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    SnmpVarBind[] vbsOut = { new SnmpVarBind(myReceiverVars.vartaginfos[8].FullSnmpOid, new SnmpInt(outst)) };
                    SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the AGC start optical power in dBm. The prompt label is localized through viewGet,
        /// the bounds are the cached wosReceiverAGCMIN and wosReceiverAGCMAX, inclusive, and the
        /// value is written through vartaginfos index 13. Only whole numbers pass Convert.ToInt32,
        /// so a fractional power such as "-3.5" fails to parse before the range check runs.
        /// </summary>
        private void textBox1AGC_DoubleClick(object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0)
                return;
            CDeviceBase t = this.DeviceBaseRef;
            if (t == null) return;
            if (!(t.IsOnline)) return;
            try
            {
                CDialogInputString.CInputStringValue st;
                CDialogInputString ds;
                st = (new CDialogInputString.CInputStringValue(myReceiverVars.wosReceiverAGC.ToString()));
                using (ds = (new CDialogInputString(ClsLanguageExmp.viewGet("AGC起控光功率") + "(dBm)", "  ", st)))
                {
                    ds.ShowDialog(amppMAIN);
                }
                if (st.IsValid)
                {
                    int outst;
                    outst = Convert.ToInt32(st.InputString);
                    if ((outst > myReceiverVars.wosReceiverAGCMAX) || (outst < myReceiverVars.wosReceiverAGCMIN))
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    SnmpVarBind[] vbsOut = { new SnmpVarBind(myReceiverVars.vartaginfos[13].FullSnmpOid, new SnmpInt(outst)) };
                    SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the receiver EQ amount with a fixed inclusive range of 0 to 10 and writes it
        /// through vartaginfos index 9. Unlike the other prompts, "(dB)" is passed as the dialog's
        /// second argument.
        /// </summary>
        private void textBox1EQ_DoubleClick(object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0)
                return;
            CDeviceBase t = this.DeviceBaseRef;
            if (t == null) return;
            if (!(t.IsOnline)) return;
            try
            {
                CDialogInputString.CInputStringValue st;
                CDialogInputString ds;
                st = (new CDialogInputString.CInputStringValue(myReceiverVars.wosReceiverEQ.ToString()));
                using (ds = (new CDialogInputString(ClsLanguageExmp.viewGet("EQ均衡量"), "(dB)", st)))
                {
                    ds.ShowDialog(amppMAIN);
                }
                if (st.IsValid)
                {
                    int outst;
                    outst = Convert.ToInt32(st.InputString);
                    // A negative value such as -1 is rejected here by the lower bound, and 11 by
                    // the upper one; in both cases the range message is shown and nothing is sent.
                    if ((outst > 10) || (outst < 0))
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    SnmpVarBind[] vbsOut = { new SnmpVarBind(myReceiverVars.vartaginfos[9].FullSnmpOid, new SnmpInt(outst)) };
                    SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the transmitter channel, using label54's current text as the prompt, and writes it
        /// through index 5 of myTransmitterVars.vartaginfos. No range is checked, so any integer
        /// that parses is sent to the device.
        /// </summary>
        private void textBox3Channel_DoubleClick(object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0)
                return;
            CDeviceBase t = this.DeviceBaseRef;
            if (t == null) return;
            if (!(t.IsOnline)) return;
            try
            {
                CDialogInputString.CInputStringValue st;
                CDialogInputString ds;
                st = (new CDialogInputString.CInputStringValue(myTransmitterVars.wosTransmitterChannle.ToString()));
                using (ds = (new CDialogInputString(label54.Text, "  ", st)))
                {
                    ds.ShowDialog(amppMAIN);
                }
                if (st.IsValid)
                {
                    int outst;
                    outst = Convert.ToInt32(st.InputString);
                    SnmpVarBind[] vbsOut = { new SnmpVarBind(myTransmitterVars.vartaginfos[5].FullSnmpOid, new SnmpInt(outst)) };
                    SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Toggles the transmitter laser by reading bit 0 of the cached wosTransmitterLaserCtrl and
        /// writing the opposite value through vartaginfos index 9. For example, a cached value of
        /// 0x03 has bit 0 set, so 0 is sent; a cached value of 0x02 has it clear, so 1 is sent.
        /// This handler has no catch, so a parse or SNMP error propagates out of the click handler
        /// after the finally runs.
        /// </summary>
        private void buttonLaserSwitch_Click(object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0)
                return;
            CDeviceBase t = this.DeviceBaseRef;
            if (t == null) return;
            if (!(t.IsOnline)) return;
            try
            {
                // Only bit 0 decides the direction; any higher bits in the control value are
                // ignored.
                if ((myTransmitterVars.wosTransmitterLaserCtrl & 0x01) == 0)
                {
                    SnmpVarBind[] vbsOut = { new SnmpVarBind(myTransmitterVars.vartaginfos[9].FullSnmpOid, new SnmpInt((int)1)) };
                    SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                }else
                {
                    SnmpVarBind[] vbsOut = { new SnmpVarBind(myTransmitterVars.vartaginfos[9].FullSnmpOid, new SnmpInt((int)0)) };
                    SetAgentVariables(vbsOut, IPAddress.Parse(t.NetAddress), t.RWCommunity);
                }
            }
            finally
            {
                // The finally leaves the button enabled whether the set succeeds or throws. The
                // early returns above come before the try, so in those cases the button's state is
                // left as it was.
                buttonLaserSwitch.Enabled = true;
            }
        }
    }
    #endregion

}
