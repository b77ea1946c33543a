/*
 * Shows the live readings of the WOS-3K receiver, optical switcher, RF switcher and transmitter
 * modules in WinForms text boxes, and opens limit dialogs when a switcher power box is
 * double-clicked. Each Show method reads one vars object, colours each limited box against its
 * HI/LO limits, and turns the raw integers into scaled text with units, such as tenths shown with
 * one decimal. The switcher and transmitter displays set the shared alarmIndex flag to true on any
 * out-of-range value; nothing here sets it back to false, so a caller that wants a fresh result
 * must clear it first. The double-click handlers need an online device and a clicked TextBox whose
 * Tag holds a VariableSnmpVar. They show a live-value dialog first and open the alarm-limit dialog
 * only if that call returns false.
 */
namespace VDevs.Model {
	using System;
	using System.Drawing;
	using System.Net;
	using System.Windows.Forms;
	using UInt32 = System.UInt32;
	using quarania.solviza.common;
	using quarania.solviza.devBase;
	/// <summary>
	/// WOS-3K光发射机 概要信息UI界面 组件.
	/// </summary>
	public partial class CViewWos3KNew : CViewDevBase {
		
		/// <summary>
		/// WOS-3K光发射机 前向接收模块显示
		/// </summary>
		public void ShowUIProRetReceiverVars() {
			// Red means above HI, yellow below LO, white otherwise. The comparisons are strict, so
			// a value equal to a limit counts as normal. Limits and value are compared in the same
			// raw units, before any scaling.
			if(myProRetReceiverVars.wosProReReceiverRePowerA>myProRetReceiverVars.wosProReReceiverRePowerAHI) {
				tBxProReRecvPwrA.BackColor=System.Drawing.Color.Red;
			} else if(myProRetReceiverVars.wosProReReceiverRePowerA<myProRetReceiverVars.wosProReReceiverRePowerALO) {
				tBxProReRecvPwrA.BackColor=System.Drawing.Color.Yellow;
			} else {
				tBxProReRecvPwrA.BackColor=System.Drawing.Color.White;
			}
			// The raw value is divided by 10.0 and shown with one decimal, so a raw -35 becomes
			// "-3.5dBm".
			tBxProReRecvPwrA.Text=(((float)((myProRetReceiverVars.wosProReReceiverRePowerA)/10.0))).ToString("F1")+"dBm";
			
			if(myProRetReceiverVars.wosProReReceiverRFdBA>myProRetReceiverVars.wosProReReceiverRFdBAHI) {
				tBxProReRecvRFA.BackColor=System.Drawing.Color.Red;
			} else if(myProRetReceiverVars.wosProReReceiverRFdBA<myProRetReceiverVars.wosProReReceiverRFdBALO) {
				tBxProReRecvRFA.BackColor=System.Drawing.Color.Yellow;
			} else {
				tBxProReRecvRFA.BackColor=System.Drawing.Color.White;
			}
			// Raw RF level in tenths: a raw 805 is shown as "80.5dBuV".
			tBxProReRecvRFA.Text=(((float)(myProRetReceiverVars.wosProReReceiverRFdBA/10.0))).ToString("F1")+"dBuV";
			
			// Only 0 gives the automatic text; every other value gives manual. The text is passed
			// through commonGet so it follows the UI language.
			if(myProRetReceiverVars.wosProReReceiverRFSwModeA==0) {
				tBxProReRecvSWMdA.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("自动");
			} else {
				tBxProReRecvSWMdA.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("手动");
			}
			
			// For these receiver status fields, 0 shows on and any other value shows off. The
			// transmitter laser bit further down uses the opposite polarity.
			if(myProRetReceiverVars.wosProReReceiverRFSwStatusA==0) {
				tBxProReRecvSWStaA.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("开");
			} else {
				tBxProReRecvSWStaA.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("关");
			}
			// MGC is shown as the raw integer with a dB suffix. Unlike the power and RF fields, it
			// is not scaled.
			tBxProReRecvMGCA.Text=(myProRetReceiverVars.wosProReReceiverMGCA.ToString())+"dB";
			
			// AGC enable uses the same 0-means-on rule as the switch status above.
			if(myProRetReceiverVars.wosProReReceiverAGCENA==0) {
				textBoxAGC5.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("开");
			} else {
				textBoxAGC5.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("关");
			}
			
			// Channels B, C and D repeat channel A's colouring, scaling and mode/status mapping on
			// their own fields, limits and text boxes. No alarmIndex update happens anywhere in
			// this receiver display.
			if(myProRetReceiverVars.wosProReReceiverRePowerB>myProRetReceiverVars.wosProReReceiverRePowerBHI) {
				tBxProReRecvPwrB.BackColor=System.Drawing.Color.Red;
			} else if(myProRetReceiverVars.wosProReReceiverRePowerB<myProRetReceiverVars.wosProReReceiverRePowerBLO) {
				tBxProReRecvPwrB.BackColor=System.Drawing.Color.Yellow;
			} else {
				tBxProReRecvPwrB.BackColor=System.Drawing.Color.White;
			}
			tBxProReRecvPwrB.Text=(((float)(myProRetReceiverVars.wosProReReceiverRePowerB/10.0))).ToString("F1")+"dBm";
			
			if(myProRetReceiverVars.wosProReReceiverRFdBB>myProRetReceiverVars.wosProReReceiverRFdBBHI) {
				tBxProReRecvRFB.BackColor=System.Drawing.Color.Red;
			} else if(myProRetReceiverVars.wosProReReceiverRFdBB<myProRetReceiverVars.wosProReReceiverRFdBBLO) {
				tBxProReRecvRFB.BackColor=System.Drawing.Color.Yellow;
			} else {
				tBxProReRecvRFB.BackColor=System.Drawing.Color.White;
			}
			tBxProReRecvRFB.Text=(((float)(myProRetReceiverVars.wosProReReceiverRFdBB/10.0))).ToString("F1")+"dBuV";
			
			if(myProRetReceiverVars.wosProReReceiverRFSwModeB==0) {
				tBxProReRecvSWMdB.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("自动");
			} else {
				tBxProReRecvSWMdB.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("手动");
			}
			
			if(myProRetReceiverVars.wosProReReceiverRFSwStatusB==0) {
				tBxProReRecvSWStaB.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("开");
			} else {
				tBxProReRecvSWStaB.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("关");
			}
			tBxProReRecvMGCB.Text=(myProRetReceiverVars.wosProReReceiverMGCB.ToString())+"dB";
			
			if(myProRetReceiverVars.wosProReReceiverAGCENB==0) {
				textBoxAGC6.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("开");
			} else {
				textBoxAGC6.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("关");
			}
			
			if(myProRetReceiverVars.wosProReReceiverRePowerC>myProRetReceiverVars.wosProReReceiverRePowerCHI) {
				tBxProReRecvPwrC.BackColor=System.Drawing.Color.Red;
			} else if(myProRetReceiverVars.wosProReReceiverRePowerC<myProRetReceiverVars.wosProReReceiverRePowerCLO) {
				tBxProReRecvPwrC.BackColor=System.Drawing.Color.Yellow;
			} else {
				tBxProReRecvPwrC.BackColor=System.Drawing.Color.White;
			}
			tBxProReRecvPwrC.Text=(((float)(myProRetReceiverVars.wosProReReceiverRePowerC/10.0))).ToString("F1")+"dBm";
			
			if(myProRetReceiverVars.wosProReReceiverRFdBC>myProRetReceiverVars.wosProReReceiverRFdBCHI) {
				tBxProReRecvRFC.BackColor=System.Drawing.Color.Red;
			} else if(myProRetReceiverVars.wosProReReceiverRFdBC<myProRetReceiverVars.wosProReReceiverRFdBCLO) {
				tBxProReRecvRFC.BackColor=System.Drawing.Color.Yellow;
			} else {
				tBxProReRecvRFC.BackColor=System.Drawing.Color.White;
			}
			tBxProReRecvRFC.Text=(((float)(myProRetReceiverVars.wosProReReceiverRFdBC/10.0))).ToString("F1")+"dBuV";
			
			if(myProRetReceiverVars.wosProReReceiverRFSwModeC==0) {
				tBxProReRecvSWMdC.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("自动");
			} else {
				tBxProReRecvSWMdC.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("手动");
			}
			
			if(myProRetReceiverVars.wosProReReceiverRFSwStatusC==0) {
				tBxProReRecvSWStaC.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("开");
			} else {
				tBxProReRecvSWStaC.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("关");
			}
			tBxProReRecvMGCC.Text=(myProRetReceiverVars.wosProReReceiverMGCC.ToString())+"dB";
			
			if(myProRetReceiverVars.wosProReReceiverAGCENC==0) {
				textBoxAGC7.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("开");
			} else {
				textBoxAGC7.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("关");
			}
			
			if(myProRetReceiverVars.wosProReReceiverRePowerD>myProRetReceiverVars.wosProReReceiverRePowerDHI) {
				tBxProReRecvPwrD.BackColor=System.Drawing.Color.Red;
			} else if(myProRetReceiverVars.wosProReReceiverRePowerD<myProRetReceiverVars.wosProReReceiverRePowerDLO) {
				tBxProReRecvPwrD.BackColor=System.Drawing.Color.Yellow;
			} else {
				tBxProReRecvPwrD.BackColor=System.Drawing.Color.White;
			}
			tBxProReRecvPwrD.Text=(((float)(myProRetReceiverVars.wosProReReceiverRePowerD/10.0))).ToString("F1")+"dBm";
			
			if(myProRetReceiverVars.wosProReReceiverRFdBD>myProRetReceiverVars.wosProReReceiverRFdBDHI) {
				tBxProReRecvRFD.BackColor=System.Drawing.Color.Red;
			} else if(myProRetReceiverVars.wosProReReceiverRFdBD<myProRetReceiverVars.wosProReReceiverRFdBDLO) {
				tBxProReRecvRFD.BackColor=System.Drawing.Color.Yellow;
			} else {
				tBxProReRecvRFD.BackColor=System.Drawing.Color.White;
			}
			tBxProReRecvRFD.Text=(((float)(myProRetReceiverVars.wosProReReceiverRFdBD/10.0))).ToString("F1")+"dBuV";
			
			if(myProRetReceiverVars.wosProReReceiverRFSwModeD==0) {
				tBxProReRecvSWMdD.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("自动");
			} else {
				tBxProReRecvSWMdD.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("手动");
			}
			
			if(myProRetReceiverVars.wosProReReceiverRFSwStatusD==0) {
				tBxProReRecvSWStaD.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("开");
			} else {
				tBxProReRecvSWStaD.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("关");
			}
			tBxProReRecvMGCD.Text=(myProRetReceiverVars.wosProReReceiverMGCD.ToString())+"dB";
			
			if(myProRetReceiverVars.wosProReReceiverAGCEND==0) {
				textBoxAGC8.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("开");
			} else {
				textBoxAGC8.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("关");
			}
			// CPU temperature is held in tenths of a degree, so a raw 452 is shown as "45.2℃".
			tBxProReRecvCPUtemp.Text=((float)(myProRetReceiverVars.wosProReReceiverCPUTep/10.0)).ToString("F1")+"℃";
			// The channel value is shown unscaled, with no unit.
			tBxProReRecvChanNum.Text=myProRetReceiverVars.wosProReReceiverChannel.ToString();
		}
		
		/// <summary>
		/// WOS-3K光发射机 光前馈模块显示
		/// </summary>
		public void ShowUIOpticalSwitcherVars() {
			// Unlike the receiver display, an out-of-range value here also raises alarmIndex,
			// which stays true for the rest of the refresh.
			if(myOpticalSwitcherVars.wosOpSwitcherPowerA>myOpticalSwitcherVars.wosOpSwitcherPowerAHI) {
				textBox4PowerA.BackColor=System.Drawing.Color.Red;
				alarmIndex=true;
			} else if(myOpticalSwitcherVars.wosOpSwitcherPowerA<myOpticalSwitcherVars.wosOpSwitcherPowerALO) {
				textBox4PowerA.BackColor=System.Drawing.Color.Yellow;
				alarmIndex=true;
			} else {
				textBox4PowerA.BackColor=System.Drawing.Color.White;
			}
			if(myOpticalSwitcherVars.wosOpSwitcherPowerB>myOpticalSwitcherVars.wosOpSwitcherPowerBHI) {
				textBox4PowerB.BackColor=System.Drawing.Color.Red;
				alarmIndex=true;
			} else if(myOpticalSwitcherVars.wosOpSwitcherPowerB<myOpticalSwitcherVars.wosOpSwitcherPowerBLO) {
				textBox4PowerB.BackColor=System.Drawing.Color.Yellow;
				alarmIndex=true;
			} else {
				textBox4PowerB.BackColor=System.Drawing.Color.White;
			}
			
			// The text is written after the colour checks. The common power (ComPower) has no
			// limit check, so its box colour is never changed here.
			textBox4PowerA.Text=(((float)(myOpticalSwitcherVars.wosOpSwitcherPowerA/10.0))).ToString("F1")+"dBm";
			textBox4PowerB.Text=(((float)(myOpticalSwitcherVars.wosOpSwitcherPowerB/10.0))).ToString("F1")+"dBm";
			textBox4SwPower.Text=(((float)(myOpticalSwitcherVars.wosOpSwitcherComPower/10.0))).ToString("F1")+"dBm";
			
			// 0 shows channel "A"; any other value shows "B".
			if(myOpticalSwitcherVars.wosOpSwitcherCurChan==0) {
				textBox4CurChan.Text="A";
			} else {
				textBox4CurChan.Text="B";
			}
			
			if(myOpticalSwitcherVars.wosOpSwitcherCtrMode==0) {
				textBox4Ctrl.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("自动");
			} else {
				textBox4Ctrl.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("手动");
			}
			
			// Only 0, 1 and 2 are mapped to a wavelength. Any other value leaves whatever text the
			// box already held.
			if(myOpticalSwitcherVars.wosOpSwitcherWaveLength==0) {
				textBox4Wave.Text="1310nm";
			} else if(myOpticalSwitcherVars.wosOpSwitcherWaveLength==1) {
				textBox4Wave.Text="1490nm";
			} else if(myOpticalSwitcherVars.wosOpSwitcherWaveLength==2) {
				textBox4Wave.Text="1550nm";
			}
			
			textBox4CPUTep.Text=(((float)(myOpticalSwitcherVars.wosOpSwitcherCPUTep/10.0))).ToString("F1")+"℃";
			// Version is divided by 100 but printed with one decimal, so a raw 123 gives 1.23,
			// rounded to "1.2".
			textBox4Version.Text=(((float)(myOpticalSwitcherVars.wosOpSwitcherVersion/100.0))).ToString("F1");
			// Total time is divided by 2 and shown in hours, so each raw count is half an hour: a
			// raw 9 becomes "4.5" hours.
			textBox4TotalTime.Text=(((float)(myOpticalSwitcherVars.wosOpSwitcherTotalTime/2.0))).ToString("F1")+quarania.solviza.common.ClsLanguageExmp.commonGet("小时");
		}
		
		/// <summary>
		/// Runs when an optical switcher power box is double-clicked. It lets the user view live
		/// values and then edit the HI/LO alarm limits of the clicked power channel.
		/// </summary>
		private void textBoxOSSWICH_DoubleClick(object sender, System.EventArgs e) {
			
			VariableSnmpVar v=null;
			VariableSnmpVar w=null;
			
			CDeviceBase dev=this.DeviceBaseRef;
			
			// Without a device, or while it is offline, nothing can be read or written, so the
			// handler does nothing.
			if(null==dev){return;}
			if(!dev.IsOnline){return;}
			
			// This is an exact type test, so a control derived from TextBox is ignored as well.
			if(sender.GetType()!=typeof(TextBox)){return;}
			
			TextBox currtxtbx=sender as TextBox;
			
			// The box's Tag must hold a VariableSnmpVar. A null Tag casts to null and then fails
			// when VarInfo is read.
			VariableSnmpVar varInfo=(VariableSnmpVar)currtxtbx.Tag;
			
			// Only the A and B power labels are handled. A double-click on any other tagged box
			// falls through without action.
			switch(varInfo.VarInfo.ParamMibLabel){
				case ("wos3kOpSwitcherPowerA"):{
					// The HI and LO limit parameters are looked up by name and set to Raw mode.
					// Their values then stay in device raw units, the same units the display
					// compares against.
					v=new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherPowerAHI"));
					v.ToValueMode=VariableSnmpVar.ToValueModes.Raw;
					w=new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherPowerALO"));
					w.ToValueMode=VariableSnmpVar.ToValueModes.Raw;
					// Opens the live-value dialog for the OID in vartaginfos slot 0, reading over
					// the read-only community. If it returns true the handler stops here and the
					// alarm dialog is not shown.
					if(CDialogRTVars.ShowRTVarsDialog(myOpticalSwitcherVars.vartaginfos[0].FullSnmpOid,IPAddress.Parse(dev.NetAddress),dev.ROCommunity,varInfo.VarInfo.FormatCoff)){
						return;
					}
					// The alarm dialog gets the device, slot number, the clicked variable, the HI
					// and LO variables, the display name and setDeviceAuth. It is shown modally
					// over amppMAIN and disposed by the using block.
					using(CDialogWos3kAlarm dlg=new CDialogWos3kAlarm(dev,CurSlotNum,varInfo,v,w,varInfo.VarInfo.ParamDispText,true,setDeviceAuth)){
						dlg.ShowDialog(amppMAIN);
					}
					break;
				}
				case("wos3kOpSwitcherPowerB"):{
					v=new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherPowerBHI"));
					v.ToValueMode=VariableSnmpVar.ToValueModes.Raw;
					w=new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kOpSwitcherPowerBLO"));
					w.ToValueMode=VariableSnmpVar.ToValueModes.Raw;
					// Channel B uses vartaginfos slot 3 instead of slot 0 for its live-value OID.
					if(CDialogRTVars.ShowRTVarsDialog(myOpticalSwitcherVars.vartaginfos[3].FullSnmpOid,IPAddress.Parse(dev.NetAddress),dev.ROCommunity,varInfo.VarInfo.FormatCoff)){
						return;
					}
					using(CDialogWos3kAlarm dlg=new CDialogWos3kAlarm(dev,CurSlotNum,varInfo,v,w,varInfo.VarInfo.ParamDispText,true,setDeviceAuth)){
						dlg.ShowDialog(amppMAIN);
					}
					break;
				}
			}
		}
		
		/// <summary>
		/// WOS-3K光发射机 射频开关模块显示
		/// </summary>
		public void ShowUIRfSwitcherVars() {
			// Same scheme as the optical switcher: strict HI/LO checks on the raw values colour
			// the box and raise alarmIndex.
			if(myRfSwitcherVars.wosRFSwitcherPowerA>myRfSwitcherVars.wosRFSwitcherPowerAHI) {
				textBox5RfdBA.BackColor=System.Drawing.Color.Red;
				alarmIndex=true;
			} else if(myRfSwitcherVars.wosRFSwitcherPowerA<myRfSwitcherVars.wosRFSwitcherPowerALO) {
				textBox5RfdBA.BackColor=System.Drawing.Color.Yellow;
				alarmIndex=true;
			} else {
				textBox5RfdBA.BackColor=System.Drawing.Color.White;
			}
			
			if(myRfSwitcherVars.wosRFSwitcherPowerB>myRfSwitcherVars.wosRFSwitcherPowerBHI) {
				textBox5RfdBB.BackColor=System.Drawing.Color.Red;
				alarmIndex=true;
			} else if(myRfSwitcherVars.wosRFSwitcherPowerB<myRfSwitcherVars.wosRFSwitcherPowerBLO) {
				textBox5RfdBB.BackColor=System.Drawing.Color.Yellow;
				alarmIndex=true;
			} else {
				textBox5RfdBB.BackColor=System.Drawing.Color.White;
			}
			
			// Raw RF levels are in tenths, so a raw 753 becomes "75.3dBuV". The common level
			// (ComPower) has no limit check.
			textBox5RfdBA.Text=(((float)(myRfSwitcherVars.wosRFSwitcherPowerA/10.0))).ToString("F1")+"dBuV";
			textBox5RfdBB.Text=(((float)(myRfSwitcherVars.wosRFSwitcherPowerB/10.0))).ToString("F1")+"dBuV";
			textBox5RfCop.Text=(((float)(myRfSwitcherVars.wosRFSwitcherComPower/10.0))).ToString("F1")+"dBuV";
			if(myRfSwitcherVars.wosRFSwitcherCurChan==0) {
				textBox5Chan.Text="A";
			} else {
				textBox5Chan.Text="B";
			}
			
			if(myRfSwitcherVars.wosRFSwitcherCtrMode==0) {
				textBox5CurMod.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("自动");
			} else {
				textBox5CurMod.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("手动");
			}
			
			// "F0" prints the channel as a whole number with no unit.
			textBox5channel.Text=myRfSwitcherVars.wosRFSwitcherChannel.ToString("F0");
			textBox5CPUTep.Text=(((float)(myRfSwitcherVars.wosRFSwitcherCPUTep/10.0))).ToString("F1")+"℃";
			textBox5Version.Text=(((float)(myRfSwitcherVars.wosRFSwitcherVersion/100.0))).ToString("F1");
			// Same half-hour counting as the optical switcher: the raw value is divided by 2 and
			// shown in hours.
			textBox5TotalTime.Text=(((float)(myRfSwitcherVars.wosRFSwitcherTotalTime/2.0))).ToString("F1")+quarania.solviza.common.ClsLanguageExmp.commonGet("小时");
		}
		
		/// <summary>
		/// Same flow as the optical switcher handler, applied to the RF switcher power boxes and
		/// their HI/LO parameters.
		/// </summary>
		private void textBoxRFSWICH_DoubleClick(object sender, System.EventArgs e) {
			
			VariableSnmpVar v=null;
			VariableSnmpVar w=null;
			
			CDeviceBase dev=this.DeviceBaseRef;
			
			if(null==dev){return;}
			if(!dev.IsOnline){return;}
			
			if(sender.GetType()!=typeof(TextBox)){return;}
			
			TextBox currtxtbx=sender as TextBox;
			
			VariableSnmpVar varInfo= (VariableSnmpVar)currtxtbx.Tag;
			
			switch(varInfo.VarInfo.ParamMibLabel){
				case ("wos3kRFSwitcherPowerA"):{
					v=new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherPowerAHI"));
					v.ToValueMode=VariableSnmpVar.ToValueModes.Raw;
					w=new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherPowerALO"));
					w.ToValueMode=VariableSnmpVar.ToValueModes.Raw;
					// The live-value dialog reads the OID in vartaginfos slot 0 for channel A. A
					// true result ends the handler before the limit dialog.
					if(CDialogRTVars.ShowRTVarsDialog(myRfSwitcherVars.vartaginfos[0].FullSnmpOid,IPAddress.Parse(dev.NetAddress),dev.ROCommunity,varInfo.VarInfo.FormatCoff)){
						return;
					}
					using(CDialogWos3kAlarm dlg=new CDialogWos3kAlarm(dev,CurSlotNum,varInfo,v,w,varInfo.VarInfo.ParamDispText,true,setDeviceAuth)){
						dlg.ShowDialog(amppMAIN);
					}
					break;
				}
				case("wos3kRFSwitcherPowerB"):{
					v=new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherPowerBHI"));
					v.ToValueMode=VariableSnmpVar.ToValueModes.Raw;
					w=new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kRFSwitcherPowerBLO"));
					w.ToValueMode=VariableSnmpVar.ToValueModes.Raw;
					// Channel B again uses vartaginfos slot 3 for its live-value OID.
					if(CDialogRTVars.ShowRTVarsDialog(myRfSwitcherVars.vartaginfos[3].FullSnmpOid,IPAddress.Parse(dev.NetAddress),dev.ROCommunity,varInfo.VarInfo.FormatCoff)){
						return;
					}
					using(CDialogWos3kAlarm dlg=new CDialogWos3kAlarm(dev,CurSlotNum,varInfo,v,w,varInfo.VarInfo.ParamDispText,true,setDeviceAuth)){
						dlg.ShowDialog(amppMAIN);
					}
					break;
				}
			}
		}
		
		/// <summary>
		/// WOS-3K光发射机 发射机模块显示
		/// </summary>
		public void ShowUITransmitterVars() {
			// Five transmitter readings are checked against their own HI/LO pairs. Any breach
			// colours the box and sets alarmIndex.
			if(myTransmitterVars.wosTransmitterOutPower>myTransmitterVars.wosTransmitterOutPowerHI) {
				textBox3Outpower.BackColor=System.Drawing.Color.Red;
				alarmIndex=true;
			} else if(myTransmitterVars.wosTransmitterOutPower<myTransmitterVars.wosTransmitterOutPowerLO) {
				textBox3Outpower.BackColor=System.Drawing.Color.Yellow;
				alarmIndex=true;
			} else {
				textBox3Outpower.BackColor=System.Drawing.Color.White;
			}
			
			if(myTransmitterVars.wosTransmitterBias>myTransmitterVars.wosTransmitterBiasHI) {
				textBox3Bias.BackColor=System.Drawing.Color.Red;
				alarmIndex=true;
			} else if(myTransmitterVars.wosTransmitterBias<myTransmitterVars.wosTransmitterBiasLO) {
				textBox3Bias.BackColor=System.Drawing.Color.Yellow;
				alarmIndex=true;
			} else {
				textBox3Bias.BackColor=System.Drawing.Color.White;
			}
			
			// The heating check uses the signed raw value, so a large negative (cooling) value can
			// fall below LO and turn yellow.
			if(myTransmitterVars.wosTransmitterHeating>myTransmitterVars.wosTransmitterHeatingHI) {
				textBox3Tec.BackColor=System.Drawing.Color.Red;
				alarmIndex=true;
			} else if(myTransmitterVars.wosTransmitterHeating<myTransmitterVars.wosTransmitterHeatingLO) {
				textBox3Tec.BackColor=System.Drawing.Color.Yellow;
				alarmIndex=true;
			} else {
				textBox3Tec.BackColor=System.Drawing.Color.White;
			}
			
			// Here alarmIndex is set before the colour, unlike the other branches. The order makes
			// no difference because both assignments always happen together.
			if(myTransmitterVars.wosTransmitterTemp>myTransmitterVars.wosTransmitterTempHI) {
				alarmIndex=true;
				textBox3LaserTemp.BackColor=System.Drawing.Color.Red;
			} else if(myTransmitterVars.wosTransmitterTemp<myTransmitterVars.wosTransmitterTempLO) {
				textBox3LaserTemp.BackColor=System.Drawing.Color.Yellow;
				alarmIndex=true;
			} else {
				textBox3LaserTemp.BackColor=System.Drawing.Color.White;
			}
			
			
			if(myTransmitterVars.wosTransmitterRflevel>myTransmitterVars.wosTransmitterRflevelHI) {
				textBox3Rflevel.BackColor=System.Drawing.Color.Red;
				alarmIndex=true;
			} else if(myTransmitterVars.wosTransmitterRflevel<myTransmitterVars.wosTransmitterRflevelLO) {
				textBox3Rflevel.BackColor=System.Drawing.Color.Yellow;
				alarmIndex=true;
			} else {
				textBox3Rflevel.BackColor=System.Drawing.Color.White;
			}
			
			// Output power, bias and laser temperature are all tenths: a raw 85 shows "8.5mW".
			textBox3Outpower.Text=(((float)(myTransmitterVars.wosTransmitterOutPower/10.0))).ToString("F1")+"mW";
			textBox3Bias.Text=(((float)(myTransmitterVars.wosTransmitterBias/10.0))).ToString("F1")+"mA";
			textBox3LaserTemp.Text=(((float)(myTransmitterVars.wosTransmitterTemp/10.0))).ToString("F1")+"℃";
			
			// The sign of Heating chooses the label and the text. A negative value shows the
			// cooling-current label and its magnitude, so a raw -125 gives "1.25A".
			if(myTransmitterVars.wosTransmitterHeating <0) {
				labelTec.Text=quarania.solviza.common.ClsLanguageExmp.viewGet("制冷电流");
				textBox3Tec.Text=(((float)((-myTransmitterVars.wosTransmitterHeating)/100.0))).ToString("F2")+"A";
			} else {
				// The heating label is picked directly from isEn rather than through viewGet,
				// unlike the cooling label.
				labelTec.Text=quarania.solviza.common.ClsLanguageExmp.isEn?"Heating current":"加热电流";
				// The heating current is held in hundredths of an amp and shown with two decimals:
				// a raw 37 gives "0.37A".
				textBox3Tec.Text=(((float)((myTransmitterVars.wosTransmitterHeating)/100.0))).ToString("F2")+"A";
			}
			textBox3Rflevel.Text=(((float)(myTransmitterVars.wosTransmitterRflevel/10.0))).ToString("F1")+"dBuV";
			textBox3Channel.Text=myTransmitterVars.wosTransmitterChannle.ToString();
			textBox3CPUTep.Text=(((float)(myTransmitterVars.wosTransmitterCPUTep/10.0))).ToString("F1")+"℃";
			textBox3Version.Text=(((float)(myTransmitterVars.wosTransmitterVersion/100.0))).ToString("F1");
			textBox3TotalTime.Text=((float)(myTransmitterVars.wosTransmitterTotalTime/2.0)).ToString("F1")+quarania.solviza.common.ClsLanguageExmp.commonGet("小时");
			// LaserCtrl packs two fields: bit 0 is the laser state, and bits 1 to 6 hold the
			// optical attenuation in tenths of a dB. For example, a raw 21 (0x15) has bit 0 set,
			// and (21>>1)&0x3f = 10, shown as "1.0dB".
			textBox3OptAtt.Text=(((float)(((myTransmitterVars.wosTransmitterLaserCtrl>>1)&0x3f)/10.0))).ToString("F1")+"dB";
			
			// A clear bit 0 shows off and a set bit shows on, so here 0 means off.
			if((myTransmitterVars.wosTransmitterLaserCtrl&0x01)==0) {
				textBox3Laser.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("关");
			} else {
				textBox3Laser.Text=quarania.solviza.common.ClsLanguageExmp.commonGet("开");
			}
			
			// CurRfMode 0 selects the AGC offset and any other value the MGC attenuation. The
			// label is switched at the same time so that it always matches the number shown, which
			// is printed unscaled in dB.
			if(myTransmitterVars.wosTransmitterCurRfMode==0) {
				labelAGCCon.Text=quarania.solviza.common.ClsLanguageExmp.viewGet("AGC偏移量");
				textBox3MGC.Text=myTransmitterVars.wosTransmitterAGCOffset.ToString()+"dB";
			} else {
				labelAGCCon.Text=quarania.solviza.common.ClsLanguageExmp.viewGet("MGC衰减量");
				textBox3MGC.Text=myTransmitterVars.wosTransmitterMGCAtt.ToString()+"dB";
			}
		}}
}
