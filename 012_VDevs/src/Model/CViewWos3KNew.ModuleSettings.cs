/*
 * Edits settings on one slot of a networked device by writing SNMP values from the view's text
 * boxes, combo boxes and buttons. It covers the receiver, the optical and RF switches, the trap
 * destination addresses, the pump and the preamp. Most handlers first check the authorization
 * level in setDeviceAuth and that DeviceBaseRef is present and online. They then either toggle a
 * cached value, map a combo index to a value, or prompt through CDialogInputString and validate
 * the reply. The result goes out as a single SnmpVarBind through SetAgentVariables, using the
 * device's NetAddress and RWCommunity. OIDs come from fixed positions in the vartaginfos tables of
 * the my*Vars objects. Those objects hold the values last read from the device, and none of the
 * handlers here update them.
 */
namespace VDevs.Model {
using System;
using System.Net;
using System.Windows.Forms;

using quarania.solviza.common;
using trapPrcss;
using pduItfc;
using adventnet.snmp.snmp2;

/// <summary>
/// 3K光站使用
/// </summary>
public partial class CViewWos3KNew : CViewDevBase {
	#region 事件方法
	
	#region receiver

    /// <summary>
    /// 收端一光功率
    /// </summary>
    /// <param name="sender">Object</param>
    /// <param name="e">EventArgs</param>
    private void tBxProReRecv_DoubleClick(object sender,EventArgs e) {
        // varVbA and varVbB will hold the high and low limit variables of the clicked parameter;
        // they stay null if the label matches no case, and then no dialog is shown.
        VariableSnmpVar varVbA = null;
        VariableSnmpVar varVbB = null;
        
		if(DeviceBaseRef==null) return;
		if(!DeviceBaseRef.IsOnline) return;
		// The exact type comparison rejects any subclass of TextBox, so the cast below always
		// yields a non-null TextBox.
		if(sender.GetType() != typeof(TextBox)) return;
		
		TextBox textBox = sender as TextBox;

        // The clicked box's Tag must carry the VariableSnmpVar it displays; a Tag of another type
        // throws here, and nothing in this handler catches it.
        VariableSnmpVar var = (VariableSnmpVar)textBox.Tag;
        // Each case takes the clicked parameter's MIB label and appends "HI" and "LO" to name its
        // two limit parameters. For example, "wos3kProReReceiverRePowerA" pairs with
        // "wos3kProReReceiverRePowerAHI" and "wos3kProReReceiverRePowerALO". Four optical power
        // channels and four RF level channels are covered.
        switch(var.VarInfo.ParamMibLabel) {
            case "wos3kProReReceiverRePowerA":
                varVbA = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerAHI"));
		        varVbA.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;

		        varVbB = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerALO"));
		        varVbB.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;
                
                // The dialog gets the value variable, both limit variables, the display text and
                // setDeviceAuth; unlike the other handlers, this one does not check authorization
                // itself. The using block disposes the dialog once the modal ShowDialog returns.
                using(CDialogWos3kAlarm diagAlarmSplash = new CDialogWos3kAlarm(DeviceBaseRef,CurSlotNum, var, varVbA, varVbB, var.VarInfo.ParamDispText, true,setDeviceAuth)) {
                    diagAlarmSplash.ShowDialog(amppMAIN);
                }
                break;
            case "wos3kProReReceiverRePowerB":
		        varVbA = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerBHI"));
		        varVbA.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;

		        varVbB = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerBLO"));
		        varVbB.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;
                
                using(CDialogWos3kAlarm diagAlarmSplash = new CDialogWos3kAlarm(DeviceBaseRef, CurSlotNum, var, varVbA, varVbB, var.VarInfo.ParamDispText, true, setDeviceAuth)) {
                    diagAlarmSplash.ShowDialog(amppMAIN);
                }
                break;
            case "wos3kProReReceiverRePowerC":
		        varVbA = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerCHI"));
		        varVbA.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;

		        varVbB = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerCLO"));
		        varVbB.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;
                
                using(CDialogWos3kAlarm diagAlarmSplash = new CDialogWos3kAlarm(DeviceBaseRef,CurSlotNum, var, varVbA, varVbB, var.VarInfo.ParamDispText, true,setDeviceAuth)) {
                    diagAlarmSplash.ShowDialog(amppMAIN);
                }
                break;
            case "wos3kProReReceiverRePowerD":
		        varVbA = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerDHI"));
		        varVbA.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;

		        varVbB = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerDLO"));
		        varVbB.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;
                
                using(CDialogWos3kAlarm diagAlarmSplash = new CDialogWos3kAlarm(DeviceBaseRef,CurSlotNum, var, varVbA, varVbB, var.VarInfo.ParamDispText, true, setDeviceAuth)) {
                    diagAlarmSplash.ShowDialog(amppMAIN);
                }
                break;
            // The RF level cases for channels A to D follow the same HI and LO naming pattern as
            // the power cases above.
            case "wos3kProReReceiverRFdBA":
		        varVbA = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBAHI"));
		        varVbA.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;

		        varVbB = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBALO"));
		        varVbB.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;
                
                using(CDialogWos3kAlarm diagAlarmSplash = new CDialogWos3kAlarm(DeviceBaseRef,CurSlotNum, var, varVbA, varVbB, var.VarInfo.ParamDispText, true, setDeviceAuth)) {
                    diagAlarmSplash.ShowDialog(amppMAIN);
                }
                break;
            case "wos3kProReReceiverRFdBB":
		        varVbA = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBBHI"));
		        varVbA.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;

		        varVbB = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBBLO"));
		        varVbB.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;
                
                using(CDialogWos3kAlarm diagAlarmSplash = new CDialogWos3kAlarm(DeviceBaseRef, CurSlotNum, var, varVbA, varVbB, var.VarInfo.ParamDispText, true,setDeviceAuth)) {
                    diagAlarmSplash.ShowDialog(amppMAIN);
                }
                break;
            case "wos3kProReReceiverRFdBC":
		        varVbA = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBCHI"));
		        varVbA.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;

		        varVbB = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBCLO"));
		        varVbB.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;
                
                using(CDialogWos3kAlarm diagAlarmSplash = new CDialogWos3kAlarm(DeviceBaseRef, CurSlotNum, var, varVbA, varVbB, var.VarInfo.ParamDispText, true, setDeviceAuth)) {

                    diagAlarmSplash.ShowDialog(amppMAIN);
                }
                break;
            case "wos3kProReReceiverRFdBD":
		        varVbA = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBDHI"));
		        varVbA.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;

		        varVbB = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBDLO"));
		        varVbB.ToValueMode = VariableSnmpVar.ToValueModes.DisLimit;

                using(CDialogWos3kAlarm diagAlarmSplash = new CDialogWos3kAlarm(DeviceBaseRef, CurSlotNum, var, varVbA, varVbB, var.VarInfo.ParamDispText, true, setDeviceAuth)) {
                    diagAlarmSplash.ShowDialog(amppMAIN);
                }
                break;
        }
	}
    /// <summary>
    /// 操作 AGC
    /// </summary>
    /// <param name="sender">EventArgs</param>
    /// <param name="e"></param>
    private void button2_Click(object sender,EventArgs e) {
	    
	    // A zero setDeviceAuth blocks every write in these handlers, and they return without any
	    // message.
	    if(setDeviceAuth == 0) return ;
	    
	    if(DeviceBaseRef==null) return;
		if(!DeviceBaseRef.IsOnline) return;
		try {
			
            // This is a toggle driven by the cached AGC control value: a cached 0 sends 1, and any
            // other value sends 0. The cache is not changed here, so a second click before the
            // next read sends the same value again.
            if(myReceiverVars.wosReceiverAGCCtrl == 0) {
                SnmpVarBind[] wolvb = new SnmpVarBind[1];
		        // Slot 12 of the receiver vartaginfos table must be the AGC control object for
		        // this toggle to reach the right OID.
		        wolvb[0]=new SnmpVarBind(myReceiverVars.vartaginfos[12].FullSnmpOid,new SnmpInt(1));
		        SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
		    } else {
	            SnmpVarBind[] wolvb = new SnmpVarBind[1];
			    wolvb[0]=new SnmpVarBind(myReceiverVars.vartaginfos[12].FullSnmpOid,new SnmpInt(0));
		        SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
		    }
		} finally {
			// The finally block re-enables the AGC button even when the write fails. With no
			// catch, an error from IPAddress.Parse or SetAgentVariables still leaves the handler.
			button3AGCCon.Enabled = true;
		}
	}
    /// <summary>
    /// 修改收端通道
    /// </summary>
    /// <param name="sender">EventArgs</param>
    /// <param name="e"></param>
	private void textBox1Channel_DoubleClick(object sender,EventArgs e) {
	    
	    if(setDeviceAuth == 0) return ;
	    
	    if(DeviceBaseRef==null) return;
		if(!DeviceBaseRef.IsOnline) return;
		
		try {
		    // The dialog is prefilled with the cached channel; the CInputStringValue object
		    // carries the typed text and the IsValid flag back after the dialog closes.
		    CDialogInputString.CInputStringValue inputString=new CDialogInputString.CInputStringValue(myReceiverVars.wosReceiverChannel.ToString());
		    using(CDialogInputString diagInputString=new CDialogInputString(labelReceChanelNum.Text,"  ",inputString)) {
		        diagInputString.ShowDialog(amppMAIN);
		    }
		    
		    // When IsValid is false, nothing is written and no message appears.
		    if(inputString.IsValid) {
		        // Text that is not an integer, such as "5.5", makes Convert.ToInt32 throw; so does
		        // a number beyond the int range. The catch below shows either error. The accepted
		        // range is 1 to 100 inclusive, so 0 and 101 are both rejected.
		        int cahe=Convert.ToInt32(inputString.InputString);
		        if(cahe>100||cahe<1) {
		            throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
		        }
		        SnmpVarBind[] wolvb=new SnmpVarBind[1];
		        // The channel is written to slot 16 of the receiver table.
		        wolvb[0]=new SnmpVarBind(myReceiverVars.vartaginfos[16].FullSnmpOid,new SnmpInt(cahe));
		        SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
		    }
		} catch (Exception x) {
			// Every failure in the try block ends here as a modal error box with the exception
			// text: parse errors, range errors and SNMP errors alike.
			MessageBox.Show(x.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
	}
	#endregion receiver
	
	#region optical switch
	/// <summary>
	/// 光切换mode
	/// </summary>
	/// <param name="sender">EventArgs</param>
	/// <param name="e"></param>
	private void comboBox4Mode_SelectedIndexChanged(object sender,System.EventArgs e) {
	    
	    if(setDeviceAuth == 0) return ;
	    
	    if(DeviceBaseRef==null) return;
		if(!DeviceBaseRef.IsOnline) return;
		
		ComboBox comboBox=sender as ComboBox;
		
		// The mapping is inverted: list position 0 writes 1 and position 1 writes 0. Any other
		// index, such as -1 when the selection is cleared, sends nothing. Setting SelectedIndex
		// from code also raises this event, so it sends a write whenever the guards above pass.
		if(comboBox.SelectedIndex==0) {
			SnmpVarBind[] wolvb=new SnmpVarBind[1];
			wolvb[0]=new SnmpVarBind(myOpticalSwitcherVars.vartaginfos[9].FullSnmpOid,new SnmpInt(1));
			SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
		}else if (comboBox.SelectedIndex==1) {
			SnmpVarBind[] wolvb=new SnmpVarBind[1];
			wolvb[0]=new SnmpVarBind(myOpticalSwitcherVars.vartaginfos[9].FullSnmpOid,new SnmpInt(0));
			SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
		}
	}
	/// <summary>
	/// 光切换触发波长
	/// </summary>
	/// <param name="sender">EventArgs</param>
	/// <param name="e"></param>
	private void comboBox4Wave_SelectedIndexChanged(object sender,EventArgs e) {
	    
	    if(setDeviceAuth == 0) return ;
	    
	    if(DeviceBaseRef==null) return;
		if(!DeviceBaseRef.IsOnline) return;

		ComboBox comboBox=sender as ComboBox;
		// Positions 0, 1 and 2 are written unchanged as the trigger value in slot 14 of the
		// optical switch table.
		if(comboBox.SelectedIndex==0) {
			SnmpVarBind[] wolvb=new SnmpVarBind[1];
			wolvb[0]=new SnmpVarBind(myOpticalSwitcherVars.vartaginfos[14].FullSnmpOid,new SnmpInt(0));
			SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
			
		}else if(comboBox.SelectedIndex==1) {
			SnmpVarBind[] wolvb=new SnmpVarBind[1];
			wolvb[0]=new SnmpVarBind(myOpticalSwitcherVars.vartaginfos[14].FullSnmpOid,new SnmpInt(1));
			SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
			
		}else if(comboBox.SelectedIndex==2) {
			SnmpVarBind[] wolvb=new SnmpVarBind[1];
			wolvb[0]=new SnmpVarBind(myOpticalSwitcherVars.vartaginfos[14].FullSnmpOid,new SnmpInt(2));
			SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
		}
	}
	/// <summary>
	/// 光切换功率阈值
	/// </summary>
	/// <param name="sender">EventArgs</param>
	/// <param name="e"></param>
	private void textBox4SwPower_DoubleClick(object sender,EventArgs e) {
	    
	    if(setDeviceAuth == 0) return ;
	    
	    if(DeviceBaseRef==null) return;
		if(!DeviceBaseRef.IsOnline) return;
		
		try {
			// The cached threshold is shown divided by ten with one decimal, so a cached 35
			// appears as "3.5". The reply is converted back using the FormatCoff of slot 6, so
			// display and write agree when that factor is 0.1.
			CDialogInputString.CInputStringValue inputString=new CDialogInputString.CInputStringValue((myOpticalSwitcherVars.wosOpSwitcherComPower/10.0).ToString("F1"));
			using(CDialogInputString diagInputString=new CDialogInputString(ClsLanguageExmp.viewGet("切换阀值"),"(dBm)",inputString)) {
				diagInputString.ShowDialog(amppMAIN);
			}
			
			if(inputString.IsValid) {
				// Tracing "3.5" with a FormatCoff of 0.1: ConvertDoubleToInt returns 35, which is
				// then checked and written.
				int cahe=ConvertDoubleToInt(inputString.InputString, myOpticalSwitcherVars.vartaginfos[6].VarInfo.FormatCoff);
				// The MIN and MAX bounds are compared with the scaled integer, so they are in the
				// same units as the raw device value and both ends are inclusive.
				if(cahe > myOpticalSwitcherVars.wosOpSwitcherComPowerMAX || cahe<myOpticalSwitcherVars.wosOpSwitcherComPowerMIN) {
					throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
				}
				
				SnmpVarBind[] wolvb=new SnmpVarBind[1];
				wolvb[0]=new SnmpVarBind(myOpticalSwitcherVars.vartaginfos[6].FullSnmpOid,new SnmpInt(cahe));
				SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
			}
			
		} catch (Exception x) {
			MessageBox.Show(x.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
	}
	
	/// <summary>
	/// Turns a displayed decimal into the device's integer units by dividing by coff. Before
	/// dividing, it pushes the value one tenth of coff away from zero, so floating error cannot
	/// drop the result by one when the cast truncates toward zero. Any failure is rethrown with the
	/// input text followed by the localized "invalid" word, and the original exception kept as the
	/// inner one.
	/// </summary>
	private int ConvertDoubleToInt(string str, float coff) {
        try {
            double v = Convert.ToDouble(str);
            int x;
            if (v > 0) {
                // For a value of 3.5 and a coff of 0.1, the sum is 3.51 and the quotient is 35.1,
                // which truncates to 35 instead of a possible 34.
                x = (int)((v + (coff / 10.0)) / coff);
            } else {
                // Zero and negative values take this branch. For -5.2, the sum is -5.21 and the
                // quotient is -52.1, which truncates to -52. For 0, the quotient is -0.1, which
                // truncates to 0.
                x = (int)((v - (coff / 10.0)) / coff);
            }

            return x;
        } catch (Exception e) {
            throw new Exception(str + ClsLanguageExmp.viewGet("无效"), e);
        }
	}

	/// <summary>
	/// 光切换当前工作通道
	/// </summary>
	/// <param name="sender">EventArgs</param>
	/// <param name="e"></param>
	private void textBox4CurChan_DoubleClick(object sender,EventArgs e) {
	    
	    if(setDeviceAuth == 0) return ;
	    
	    // The current channel can only be edited while the cached control mode is nonzero; in mode
	    // 0, the double-click does nothing.
	    if(myOpticalSwitcherVars.wosOpSwitcherCtrMode == 0) return ;
	    
	    if(DeviceBaseRef==null) return;
		if(!DeviceBaseRef.IsOnline) return;
		
		try {
			CDialogInputString.CInputStringValue inputString=new CDialogInputString.CInputStringValue(myOpticalSwitcherVars.wosOpSwitcherCurChan.ToString("F0"));
			using(CDialogInputString diagInputString=new CDialogInputString(ClsLanguageExmp.viewGet("当前工作通道"),"0：A  1：B",inputString)) {
				diagInputString.ShowDialog(amppMAIN);
			}
			
			if(inputString.IsValid) {
				int cahe=Convert.ToInt32(inputString.InputString);
				// Only 0 and 1 are accepted, matching the "0：A  1：B" hint shown in the dialog.
				if(cahe!=0&&cahe!=1) {
					throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
				}
				SnmpVarBind[] wolvb=new SnmpVarBind[1];
				// The chosen channel goes to slot 10 of the optical switch table.
				wolvb[0]=new SnmpVarBind(myOpticalSwitcherVars.vartaginfos[10].FullSnmpOid,new SnmpInt(cahe));
				SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
				
			}
		} catch (Exception x) {
			MessageBox.Show(x.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
	}
	#endregion optical switch
	
	#region rf switch
	/// <summary>
	/// 射频切换功率阈值
	/// </summary>
	/// <param name="sender">EventArgs</param>
	/// <param name="e"></param>
	private void textBox5RfCop_DoubleClick(object sender,EventArgs e) {
	    
	    if(setDeviceAuth == 0) return ;
	    
	    if(DeviceBaseRef==null) return;
		if(!DeviceBaseRef.IsOnline) return;

		try {
			// This uses the same tenths display as the optical threshold, labeled in dBuV. The
			// reply is converted with the FormatCoff of slot 6 of the RF table.
			CDialogInputString.CInputStringValue inputString=new CDialogInputString.CInputStringValue((myRfSwitcherVars.wosRFSwitcherComPower/10.0).ToString("F1"));
			using(CDialogInputString diagInputString=new CDialogInputString(ClsLanguageExmp.viewGet("切换阀值"),"(dBuV)",inputString)) {
				diagInputString.ShowDialog(amppMAIN);
			}
			
			if(inputString.IsValid) {
				int cahe=ConvertDoubleToInt(inputString.InputString, myRfSwitcherVars.vartaginfos[6].VarInfo.FormatCoff);
				SnmpVarBind[] wolvb=new SnmpVarBind[1];
				// The bounds come from the RF switcher's cached MIN and MAX, compared in scaled
				// units and inclusive at both ends.
				if (cahe > myRfSwitcherVars.wosRFSwitcherComPowerMAX || cahe < myRfSwitcherVars.wosRFSwitcherComPowerMIN)
				{
					throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
				}
				wolvb[0]=new SnmpVarBind(myRfSwitcherVars.vartaginfos[6].FullSnmpOid,new SnmpInt(cahe));
				SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
				
			}
		} catch (Exception x) {
			MessageBox.Show(x.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
	}
	/// <summary>
	/// 射频切换mode
	/// </summary>
	/// <param name="sender">EventArgs</param>
	/// <param name="e"></param>
	private void comboBox5Mode_SelectedIndexChanged(object sender,EventArgs e) {
	    
	    if(setDeviceAuth == 0) return ;
	    
	    if(DeviceBaseRef==null) return;
		if(!DeviceBaseRef.IsOnline) return;
		
		ComboBox comboBox=sender as ComboBox;
		
		// This uses the same inverted index-to-value mapping as the optical switch mode, written
		// to slot 9 of the RF table.
		if(comboBox.SelectedIndex==0) {
			SnmpVarBind[] wolvb=new SnmpVarBind[1];
			wolvb[0]=new SnmpVarBind(myRfSwitcherVars.vartaginfos[9].FullSnmpOid,new SnmpInt(1));
			SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
		} else if (comboBox.SelectedIndex==1) {
			SnmpVarBind[] wolvb=new SnmpVarBind[1];
			wolvb[0]=new SnmpVarBind(myRfSwitcherVars.vartaginfos[9].FullSnmpOid,new SnmpInt(0));
			SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
		}
	}
	/// <summary>
	/// 切换当前通道
	/// </summary>
	/// <param name="sender">EventArgs</param>
	/// <param name="e"></param>
	private void textBox5Chan_DoubleClick(object sender,EventArgs e) {
	    
	    if(setDeviceAuth == 0) return ;
	    
	    // As with the optical switch, the channel is editable only while the cached RF control
	    // mode is nonzero.
	    if(myRfSwitcherVars.wosRFSwitcherCtrMode == 0) return ;
	    
	    if(DeviceBaseRef==null) return;
		if(!DeviceBaseRef.IsOnline) return;
		
		try {
			CDialogInputString.CInputStringValue inputString=new CDialogInputString.CInputStringValue(myRfSwitcherVars.wosRFSwitcherCurChan.ToString("F0"));
			using(CDialogInputString diagInputString=new CDialogInputString(ClsLanguageExmp.viewGet("当前工作通道"),"0：A  1：B",inputString)) {
				diagInputString.ShowDialog(amppMAIN);
			}
			
			if(inputString.IsValid) {
				int cahe=Convert.ToInt32(inputString.InputString);
				if(cahe!=0&&cahe!=1) {
					throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
				}
				SnmpVarBind[] wolvb=new SnmpVarBind[1];
				wolvb[0]=new SnmpVarBind(myRfSwitcherVars.vartaginfos[10].FullSnmpOid,new SnmpInt(cahe));
				SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
				
			}
		} catch (Exception x) {
			MessageBox.Show(x.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
	}
	/// <summary>
	/// 射频通道
	/// </summary>
	/// <param name="sender">EventArgs</param>
	/// <param name="e"></param>
	private void textBox5channel_DoubleClick(object sender,EventArgs e) {
	    
	    if(setDeviceAuth == 0) return ;
	    
	    if(DeviceBaseRef==null) return;
		if(!DeviceBaseRef.IsOnline) return;
		
		try {
			CDialogInputString.CInputStringValue inputString=new CDialogInputString.CInputStringValue(myRfSwitcherVars.wosRFSwitcherChannel.ToString());
			using(CDialogInputString diagInputString=new CDialogInputString(label113.Text,"  ",inputString)) {
				diagInputString.ShowDialog(amppMAIN);
			}
			
			if(inputString.IsValid) {
				// Unlike the receiver channel, no range check is made here; any integer that
				// parses is sent to slot 14.
				int cahe=Convert.ToInt32(inputString.InputString);
				SnmpVarBind[] wolvb=new SnmpVarBind[1];
				wolvb[0]=new SnmpVarBind(myRfSwitcherVars.vartaginfos[14].FullSnmpOid,new SnmpInt(cahe));
				SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
				
			}
		} catch (Exception x) {
			MessageBox.Show(x.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
	}
	#endregion rf switch
	#region TrapAddress
	
	private void cTableViewTrapAddrs_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem,int col,int row) {
		// Only column 1 of the trap address grid opens the editor; other columns are ignored
		// before any other check.
		if(col!=1) return ;
		
		if(setDeviceAuth == 0) return ;
		
		// The cell's tag supplies the variable whose current OID receives the new address; cells
		// without such a tag are skipped.
		VariableSnmpVar varSnmpVar=cTableViewTrapAddrs.GetGridCellTag(col,row) as VariableSnmpVar ;
		if(varSnmpVar==null) return ;
		
		if(DeviceBaseRef==null) return;
		if(!DeviceBaseRef.IsOnline) return;
		
		CDialogInputString.CInputStringValue inputString=new CDialogInputString.CInputStringValue(subitem.Text);
		// The prompt text switches between English and Chinese on ClsLanguageExmp.isEn.
		using(CDialogInputString diagInputString=new CDialogInputString(ClsLanguageExmp.isEn ? "Trap destination IP":"Trap目标IP地址"," ",inputString)) {
			diagInputString.ShowDialog(amppMAIN);
		}
		
		// Only the parsing and sending sit inside the try block, so a malformed address is
		// reported in a message box rather than leaving the handler.
		if(inputString.IsValid) {
		    SnmpVarBind varb;
		    
            try {
			    IPAddress ipaddr=IPAddress.Parse(inputString.InputString);
			    // The OID comes from the row's own CurrentVarBind, not from a vartaginfos slot.
			    // The address bytes are turned into the signed byte array that SnmpIpAddress
			    // takes.
			    varb = new SnmpVarBind(varSnmpVar.CurrentVarBind.ObjectID,new SnmpIpAddress(AdventNetUtil.ToSByteArray(ipaddr.GetAddressBytes())));
			    SnmpVarBind[] wolvb=new SnmpVarBind[1];
			    wolvb[0]=varb;
			    SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
		    } catch (Exception x) {
			    MessageBox.Show(x.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
		    }
		}
	}
	#endregion TrapAddress
	#region EDFA
    /// <summary>
    /// 泵浦开关
    /// </summary>
    /// <param name="sender">EventArgs</param>
    /// <param name="e"></param>
	private void buttonpumpswitch_Click(object sender, EventArgs e) {
	    
	    if(setDeviceAuth == 0) return ;
	    
	    if(DeviceBaseRef==null) return;
		if(!DeviceBaseRef.IsOnline) return;
		try {
			// This toggle is driven by the cached pump switch: a cached 0 sends 1 to slot 27 of
			// the EDFA table, and any other value sends 0.
			if(myEDFAVars.wosEDFApumpswitch==0) {
				SnmpVarBind[] wolvb=new SnmpVarBind[1];
				wolvb[0]=new SnmpVarBind(myEDFAVars.vartaginfos[27].FullSnmpOid,new SnmpInt(1));
				SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
			} else {
				SnmpVarBind[] wolvb=new SnmpVarBind[1];
				wolvb[0]=new SnmpVarBind(myEDFAVars.vartaginfos[27].FullSnmpOid,new SnmpInt(0));
				SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
			}
		} finally {
			// The finally block re-enables buttonLaserSwitch whether or not the write succeeds;
			// there is no catch, so errors still propagate.
			buttonLaserSwitch.Enabled=true;
		}
	}	
	#endregion EDFA
	#region PreAmp
    /// <summary>
    /// ATT阀值
    /// </summary>
    /// <param name="sender">EventArgs</param>
    /// <param name="e"></param>
    private void textBoxPreAmpATT_DoubleClick(object sender, EventArgs e) {
	    
	    if(setDeviceAuth == 0) return ;
	    
	    if(DeviceBaseRef==null) return;
		if(!DeviceBaseRef.IsOnline) return;
		
		try {
			// The ATT value is shown and read as a plain integer with no scaling, unlike the
			// switch thresholds.
			CDialogInputString.CInputStringValue inputString=new CDialogInputString.CInputStringValue(myPreAmpVars.wosPreAmpAtt.ToString());
			using(CDialogInputString diagInputString=new CDialogInputString("ATT","(dB)",inputString)) {
				diagInputString.ShowDialog(amppMAIN);
			}
			
			if(inputString.IsValid) {
				int cahe=Convert.ToInt32(inputString.InputString);
				// The value is checked inclusively against the cached minimum and maximum before
				// it is written to slot 3 of the preamp table.
				if (cahe > myPreAmpVars.wosPreAmpAttMax || cahe < myPreAmpVars.wosPreAmpAttMin)
				{
					throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
				}
				
				SnmpVarBind[] wolvb=new SnmpVarBind[1];
				wolvb[0]=new SnmpVarBind(myPreAmpVars.vartaginfos[3].FullSnmpOid,new SnmpInt(cahe));
				SetAgentVariables(wolvb,IPAddress.Parse(DeviceBaseRef.NetAddress),DeviceBaseRef.RWCommunity);
				
			}
		} catch (Exception x) {
			MessageBox.Show(x.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
	}

	#endregion PreAmp
	#endregion  事件定义
}
}
