using System.Windows.Forms;

namespace VDevs.Model
{
    public partial class CViewWos3KNew : CViewDevBase
    {
        private void InitializeComponentPart3()
        {
            this.tabPageTrans.Controls.Add(this.groupBoxTrans1);
            this.tabPageTrans.Location = new System.Drawing.Point(4, 55);
            this.tabPageTrans.Name = "tabPageTrans";
            this.tabPageTrans.Size = new System.Drawing.Size(1016, 495);
            this.tabPageTrans.TabIndex = 2;
            this.tabPageTrans.Text = "光发射机";
            this.tabPageTrans.UseVisualStyleBackColor = true;
            // 
            // groupBoxTrans1
            // 
            this.groupBoxTrans1.Controls.Add(this.label178);
            this.groupBoxTrans1.Controls.Add(this.textBox3OptAtt);
            this.groupBoxTrans1.Controls.Add(this.label85);
            this.groupBoxTrans1.Controls.Add(this.textBox3TotalTime);
            this.groupBoxTrans1.Controls.Add(this.buttonLaserSwitch);
            this.groupBoxTrans1.Controls.Add(this.textBox3Laser);
            this.groupBoxTrans1.Controls.Add(this.label3MLaser);
            this.groupBoxTrans1.Controls.Add(this.labelAGCCon);
            this.groupBoxTrans1.Controls.Add(this.button3AGCCon);
            this.groupBoxTrans1.Controls.Add(this.textBox3Rflevel);
            this.groupBoxTrans1.Controls.Add(this.label49);
            this.groupBoxTrans1.Controls.Add(this.textBox3Outpower);
            this.groupBoxTrans1.Controls.Add(this.label50);
            this.groupBoxTrans1.Controls.Add(this.textBox3Bias);
            this.groupBoxTrans1.Controls.Add(this.label51);
            this.groupBoxTrans1.Controls.Add(this.textBox3Version);
            this.groupBoxTrans1.Controls.Add(this.label52);
            this.groupBoxTrans1.Controls.Add(this.textBox3CPUTep);
            this.groupBoxTrans1.Controls.Add(this.label53);
            this.groupBoxTrans1.Controls.Add(this.textBox3Channel);
            this.groupBoxTrans1.Controls.Add(this.label54);
            this.groupBoxTrans1.Controls.Add(this.textBox3MGC);
            this.groupBoxTrans1.Controls.Add(this.textBox3Tec);
            this.groupBoxTrans1.Controls.Add(this.labelTec);
            this.groupBoxTrans1.Controls.Add(this.textBox3LaserTemp);
            this.groupBoxTrans1.Controls.Add(this.label58);
            this.groupBoxTrans1.Location = new System.Drawing.Point(7, 10);
            this.groupBoxTrans1.Name = "groupBoxTrans1";
            this.groupBoxTrans1.Size = new System.Drawing.Size(593, 332);
            this.groupBoxTrans1.TabIndex = 34;
            this.groupBoxTrans1.TabStop = false;
            // 
            // label178
            // 
            this.label178.AutoSize = true;
            this.label178.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label178.Location = new System.Drawing.Point(49, 50);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(67, 15);
            this.label178.TabIndex = 60;
            this.label178.Text = "光衰减值";
            // 
            // textBox3OptAtt
            // 
            this.textBox3OptAtt.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3OptAtt.Location = new System.Drawing.Point(251, 47);
            this.textBox3OptAtt.Name = "textBox3OptAtt";
            this.textBox3OptAtt.ReadOnly = true;
            this.textBox3OptAtt.Size = new System.Drawing.Size(111, 25);
            this.textBox3OptAtt.TabIndex = 59;
            this.textBox3OptAtt.DoubleClick += new System.EventHandler(this.textBox3OptAtt_DoubleClick);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label85.Location = new System.Drawing.Point(49, 282);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(67, 15);
            this.label85.TabIndex = 58;
            this.label85.Text = "工作时间";
            // 
            // textBox3TotalTime
            // 
            this.textBox3TotalTime.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3TotalTime.Location = new System.Drawing.Point(250, 279);
            this.textBox3TotalTime.Name = "textBox3TotalTime";
            this.textBox3TotalTime.ReadOnly = true;
            this.textBox3TotalTime.Size = new System.Drawing.Size(111, 25);
            this.textBox3TotalTime.TabIndex = 57;
            // 
            // buttonLaserSwitch
            // 
            this.buttonLaserSwitch.Location = new System.Drawing.Point(413, 172);
            this.buttonLaserSwitch.Name = "buttonLaserSwitch";
            this.buttonLaserSwitch.Size = new System.Drawing.Size(156, 35);
            this.buttonLaserSwitch.TabIndex = 56;
            this.buttonLaserSwitch.Text = "切换";
            this.buttonLaserSwitch.UseVisualStyleBackColor = true;
            this.buttonLaserSwitch.Click += new System.EventHandler(this.buttonLaserSwitch_Click);
            // 
            // textBox3Laser
            // 
            this.textBox3Laser.BackColor = System.Drawing.Color.White;
            this.textBox3Laser.Location = new System.Drawing.Point(413, 140);
            this.textBox3Laser.Name = "textBox3Laser";
            this.textBox3Laser.ReadOnly = true;
            this.textBox3Laser.Size = new System.Drawing.Size(62, 25);
            this.textBox3Laser.TabIndex = 55;
            // 
            // label3MLaser
            // 
            this.label3MLaser.AutoSize = true;
            this.label3MLaser.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3MLaser.Location = new System.Drawing.Point(413, 118);
            this.label3MLaser.Name = "label3MLaser";
            this.label3MLaser.Size = new System.Drawing.Size(82, 15);
            this.label3MLaser.TabIndex = 54;
            this.label3MLaser.Text = "激光器状态";
            // 
            // labelAGCCon
            // 
            this.labelAGCCon.AutoSize = true;
            this.labelAGCCon.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAGCCon.Location = new System.Drawing.Point(413, 28);
            this.labelAGCCon.Name = "labelAGCCon";
            this.labelAGCCon.Size = new System.Drawing.Size(76, 15);
            this.labelAGCCon.TabIndex = 53;
            this.labelAGCCon.Text = "MGC衰减量";
            // 
            // button3AGCCon
            // 
            this.button3AGCCon.Location = new System.Drawing.Point(413, 82);
            this.button3AGCCon.Name = "button3AGCCon";
            this.button3AGCCon.Size = new System.Drawing.Size(156, 29);
            this.button3AGCCon.TabIndex = 52;
            this.button3AGCCon.Text = "衰减控制模式";
            this.button3AGCCon.UseVisualStyleBackColor = true;
            this.button3AGCCon.Click += new System.EventHandler(this.button3AGCCon_Click);
            // 
            // textBox3Rflevel
            // 
            this.textBox3Rflevel.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3Rflevel.Location = new System.Drawing.Point(251, 163);
            this.textBox3Rflevel.Name = "textBox3Rflevel";
            this.textBox3Rflevel.ReadOnly = true;
            this.textBox3Rflevel.Size = new System.Drawing.Size(111, 25);
            this.textBox3Rflevel.TabIndex = 51;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(49, 166);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(67, 15);
            this.label49.TabIndex = 50;
            this.label49.Text = "输入电平";
            // 
            // textBox3Outpower
            // 
            this.textBox3Outpower.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3Outpower.Location = new System.Drawing.Point(251, 18);
            this.textBox3Outpower.Name = "textBox3Outpower";
            this.textBox3Outpower.ReadOnly = true;
            this.textBox3Outpower.Size = new System.Drawing.Size(111, 25);
            this.textBox3Outpower.TabIndex = 49;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(49, 21);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(82, 15);
            this.label50.TabIndex = 48;
            this.label50.Text = "输出光功率";
            // 
            // textBox3Bias
            // 
            this.textBox3Bias.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3Bias.Location = new System.Drawing.Point(251, 76);
            this.textBox3Bias.Name = "textBox3Bias";
            this.textBox3Bias.ReadOnly = true;
            this.textBox3Bias.Size = new System.Drawing.Size(111, 25);
            this.textBox3Bias.TabIndex = 47;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(49, 79);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(67, 15);
            this.label51.TabIndex = 46;
            this.label51.Text = "偏置电流";
            // 
            // textBox3Version
            // 
            this.textBox3Version.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3Version.Location = new System.Drawing.Point(250, 250);
            this.textBox3Version.Name = "textBox3Version";
            this.textBox3Version.ReadOnly = true;
            this.textBox3Version.Size = new System.Drawing.Size(111, 25);
            this.textBox3Version.TabIndex = 45;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(49, 253);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(67, 15);
            this.label52.TabIndex = 44;
            this.label52.Text = "程序版本";
            // 
            // textBox3CPUTep
            // 
            this.textBox3CPUTep.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3CPUTep.Location = new System.Drawing.Point(250, 221);
            this.textBox3CPUTep.Name = "textBox3CPUTep";
            this.textBox3CPUTep.ReadOnly = true;
            this.textBox3CPUTep.Size = new System.Drawing.Size(111, 25);
            this.textBox3CPUTep.TabIndex = 43;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.Location = new System.Drawing.Point(49, 224);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(37, 15);
            this.label53.TabIndex = 42;
            this.label53.Text = "温度";
            // 
            // textBox3Channel
            // 
            this.textBox3Channel.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3Channel.Location = new System.Drawing.Point(250, 192);
            this.textBox3Channel.Name = "textBox3Channel";
            this.textBox3Channel.ReadOnly = true;
            this.textBox3Channel.Size = new System.Drawing.Size(111, 25);
            this.textBox3Channel.TabIndex = 41;
            this.textBox3Channel.DoubleClick += new System.EventHandler(this.textBox3Channel_DoubleClick);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.Location = new System.Drawing.Point(49, 195);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(52, 15);
            this.label54.TabIndex = 40;
            this.label54.Text = "频道数";
            // 
            // textBox3MGC
            // 
            this.textBox3MGC.BackColor = System.Drawing.Color.White;
            this.textBox3MGC.Location = new System.Drawing.Point(413, 50);
            this.textBox3MGC.Name = "textBox3MGC";
            this.textBox3MGC.ReadOnly = true;
            this.textBox3MGC.Size = new System.Drawing.Size(62, 25);
            this.textBox3MGC.TabIndex = 39;
            this.textBox3MGC.DoubleClick += new System.EventHandler(this.textBox3MGC_DoubleClick);
            // 
            // textBox3Tec
            // 
            this.textBox3Tec.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3Tec.Location = new System.Drawing.Point(251, 134);
            this.textBox3Tec.Name = "textBox3Tec";
            this.textBox3Tec.ReadOnly = true;
            this.textBox3Tec.Size = new System.Drawing.Size(111, 25);
            this.textBox3Tec.TabIndex = 35;
            // 
            // labelTec
            // 
            this.labelTec.AutoSize = true;
            this.labelTec.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTec.Location = new System.Drawing.Point(49, 137);
            this.labelTec.Name = "labelTec";
            this.labelTec.Size = new System.Drawing.Size(67, 15);
            this.labelTec.TabIndex = 34;
            this.labelTec.Text = "制冷电流";
            // 
            // textBox3LaserTemp
            // 
            this.textBox3LaserTemp.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3LaserTemp.Location = new System.Drawing.Point(251, 105);
            this.textBox3LaserTemp.Name = "textBox3LaserTemp";
            this.textBox3LaserTemp.ReadOnly = true;
            this.textBox3LaserTemp.Size = new System.Drawing.Size(111, 25);
            this.textBox3LaserTemp.TabIndex = 33;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.Location = new System.Drawing.Point(49, 108);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(82, 15);
            this.label58.TabIndex = 32;
            this.label58.Text = "激光器温度";
            // 
            // tabPageOpSwitcher
            // 
            this.tabPageOpSwitcher.Controls.Add(this.groupBoxOPSwtich);
            this.tabPageOpSwitcher.Location = new System.Drawing.Point(4, 55);
            this.tabPageOpSwitcher.Name = "tabPageOpSwitcher";
            this.tabPageOpSwitcher.Size = new System.Drawing.Size(1016, 495);
            this.tabPageOpSwitcher.TabIndex = 4;
            this.tabPageOpSwitcher.Text = "光切换开关";
            this.tabPageOpSwitcher.UseVisualStyleBackColor = true;
            // 
            // groupBoxOPSwtich
            // 
            this.groupBoxOPSwtich.Controls.Add(this.textBox4TotalTime);
            this.groupBoxOPSwtich.Controls.Add(this.label101);
            this.groupBoxOPSwtich.Controls.Add(this.textBox4Version);
            this.groupBoxOPSwtich.Controls.Add(this.textBox4Ctrl);
            this.groupBoxOPSwtich.Controls.Add(this.textBox4CPUTep);
            this.groupBoxOPSwtich.Controls.Add(this.textBox4Wave);
            this.groupBoxOPSwtich.Controls.Add(this.label99);
            this.groupBoxOPSwtich.Controls.Add(this.label100);
            this.groupBoxOPSwtich.Controls.Add(this.label98);
            this.groupBoxOPSwtich.Controls.Add(this.label97);
            this.groupBoxOPSwtich.Controls.Add(this.comboBox4Wave);
            this.groupBoxOPSwtich.Controls.Add(this.textBox4CurChan);
            this.groupBoxOPSwtich.Controls.Add(this.label96);
            this.groupBoxOPSwtich.Controls.Add(this.comboBox4Mode);
            this.groupBoxOPSwtich.Controls.Add(this.label95);
            this.groupBoxOPSwtich.Controls.Add(this.label94);
            this.groupBoxOPSwtich.Controls.Add(this.textBox4SwPower);
            this.groupBoxOPSwtich.Controls.Add(this.label93);
            this.groupBoxOPSwtich.Controls.Add(this.textBox4PowerA);
            this.groupBoxOPSwtich.Controls.Add(this.textBox4PowerB);
            this.groupBoxOPSwtich.Controls.Add(this.label91);
            this.groupBoxOPSwtich.Controls.Add(this.label92);
            this.groupBoxOPSwtich.Location = new System.Drawing.Point(26, 17);
            this.groupBoxOPSwtich.Name = "groupBoxOPSwtich";
            this.groupBoxOPSwtich.Size = new System.Drawing.Size(631, 426);
            this.groupBoxOPSwtich.TabIndex = 5;
            this.groupBoxOPSwtich.TabStop = false;
            // 
            // textBox4TotalTime
            // 
            this.textBox4TotalTime.Location = new System.Drawing.Point(453, 189);
            this.textBox4TotalTime.Name = "textBox4TotalTime";
            this.textBox4TotalTime.Size = new System.Drawing.Size(97, 25);
            this.textBox4TotalTime.TabIndex = 61;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(41, 146);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(97, 15);
            this.label101.TabIndex = 16;
            this.label101.Text = "通道切换模式";
            // 
            // textBox4Version
            // 
            this.textBox4Version.Location = new System.Drawing.Point(453, 114);
            this.textBox4Version.Name = "textBox4Version";
            this.textBox4Version.Size = new System.Drawing.Size(97, 25);
            this.textBox4Version.TabIndex = 60;
            // 
            // textBox4Ctrl
            // 
            this.textBox4Ctrl.Location = new System.Drawing.Point(235, 143);
            this.textBox4Ctrl.Name = "textBox4Ctrl";
            this.textBox4Ctrl.Size = new System.Drawing.Size(134, 25);
            this.textBox4Ctrl.TabIndex = 15;
            // 
            // textBox4CPUTep
            // 
            this.textBox4CPUTep.Location = new System.Drawing.Point(453, 47);
            this.textBox4CPUTep.Name = "textBox4CPUTep";
            this.textBox4CPUTep.Size = new System.Drawing.Size(97, 25);
            this.textBox4CPUTep.TabIndex = 13;
            // 
            // textBox4Wave
            // 
            this.textBox4Wave.Location = new System.Drawing.Point(235, 205);
            this.textBox4Wave.Name = "textBox4Wave";
            this.textBox4Wave.Size = new System.Drawing.Size(134, 25);
            this.textBox4Wave.TabIndex = 14;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label99.Location = new System.Drawing.Point(450, 153);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(67, 15);
            this.label99.TabIndex = 59;
            this.label99.Text = "工作时间";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(41, 210);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(67, 15);
            this.label100.TabIndex = 13;
            this.label100.Text = "工作波长";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label98.Location = new System.Drawing.Point(450, 89);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(67, 15);
            this.label98.TabIndex = 45;
            this.label98.Text = "程序版本";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label97.Location = new System.Drawing.Point(450, 21);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(37, 15);
            this.label97.TabIndex = 43;
            this.label97.Text = "温度";
            // 
            // comboBox4Wave
            // 
            this.comboBox4Wave.AutoCompleteCustomSource.AddRange(new string[] {
            "fgg "});
            this.comboBox4Wave.FormattingEnabled = true;
            this.comboBox4Wave.Items.AddRange(new object[] {
            "1310nm",
            "1490nm",
            "1550nm"});
            this.comboBox4Wave.Location = new System.Drawing.Point(235, 237);
            this.comboBox4Wave.Name = "comboBox4Wave";
            this.comboBox4Wave.Size = new System.Drawing.Size(134, 23);
            this.comboBox4Wave.TabIndex = 12;
            this.comboBox4Wave.SelectedIndexChanged += new System.EventHandler(this.comboBox4Wave_SelectedIndexChanged);
            // 
            // textBox4CurChan
            // 
            this.textBox4CurChan.Location = new System.Drawing.Point(235, 111);
            this.textBox4CurChan.Name = "textBox4CurChan";
            this.textBox4CurChan.Size = new System.Drawing.Size(134, 25);
            this.textBox4CurChan.TabIndex = 11;
            this.textBox4CurChan.DoubleClick += new System.EventHandler(this.textBox4CurChan_DoubleClick);
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(41, 114);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(97, 15);
            this.label96.TabIndex = 10;
            this.label96.Text = "当前工作通道";
            // 
            // comboBox4Mode
            // 
            this.comboBox4Mode.AutoCompleteCustomSource.AddRange(new string[] {
            "fgg "});
            this.comboBox4Mode.FormattingEnabled = true;
            this.comboBox4Mode.Items.AddRange(new object[] {
            "手动",
            "自动"});
            this.comboBox4Mode.Location = new System.Drawing.Point(235, 175);
            this.comboBox4Mode.Name = "comboBox4Mode";
            this.comboBox4Mode.Size = new System.Drawing.Size(134, 23);
            this.comboBox4Mode.TabIndex = 2;
            this.comboBox4Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox4Mode_SelectedIndexChanged);
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(41, 242);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(67, 15);
            this.label95.TabIndex = 8;
            this.label95.Text = "工作波长";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(41, 178);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(97, 15);
            this.label94.TabIndex = 9;
            this.label94.Text = "通道切换模式";
            // 
            // textBox4SwPower
            // 
            this.textBox4SwPower.Location = new System.Drawing.Point(235, 79);
            this.textBox4SwPower.Name = "textBox4SwPower";
            this.textBox4SwPower.Size = new System.Drawing.Size(134, 25);
            this.textBox4SwPower.TabIndex = 8;
            this.textBox4SwPower.DoubleClick += new System.EventHandler(this.textBox4SwPower_DoubleClick);
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(41, 82);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(67, 15);
            this.label93.TabIndex = 7;
            this.label93.Text = "切换阀值";
            // 
            // textBox4PowerA
            // 
            this.textBox4PowerA.Location = new System.Drawing.Point(235, 15);
            this.textBox4PowerA.Name = "textBox4PowerA";
            this.textBox4PowerA.Size = new System.Drawing.Size(134, 25);
            this.textBox4PowerA.TabIndex = 6;
            // 
            // textBox4PowerB
            // 
            this.textBox4PowerB.Location = new System.Drawing.Point(235, 47);
            this.textBox4PowerB.Name = "textBox4PowerB";
            this.textBox4PowerB.Size = new System.Drawing.Size(134, 25);
            this.textBox4PowerB.TabIndex = 5;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(41, 18);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(105, 15);
            this.label91.TabIndex = 3;
            this.label91.Text = "A通道输入功率";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(41, 50);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(105, 15);
            this.label92.TabIndex = 4;
            this.label92.Text = "B通道输入功率";
            // 
            // tabPageRfSwitcher
            // 
            this.tabPageRfSwitcher.Controls.Add(this.groupBoxRFSwitch);
            this.tabPageRfSwitcher.Location = new System.Drawing.Point(4, 55);
            this.tabPageRfSwitcher.Name = "tabPageRfSwitcher";
            this.tabPageRfSwitcher.Size = new System.Drawing.Size(1016, 495);
            this.tabPageRfSwitcher.TabIndex = 5;
            this.tabPageRfSwitcher.Text = "射频切换开关";
            this.tabPageRfSwitcher.UseVisualStyleBackColor = true;
            // 
            // groupBoxRFSwitch
            // 
            this.groupBoxRFSwitch.Controls.Add(this.textBox5TotalTime);
            this.groupBoxRFSwitch.Controls.Add(this.textBox5channel);
            this.groupBoxRFSwitch.Controls.Add(this.textBox5Version);
            this.groupBoxRFSwitch.Controls.Add(this.label102);
            this.groupBoxRFSwitch.Controls.Add(this.textBox5CPUTep);
            this.groupBoxRFSwitch.Controls.Add(this.label113);
            this.groupBoxRFSwitch.Controls.Add(this.label110);
            this.groupBoxRFSwitch.Controls.Add(this.textBox5CurMod);
            this.groupBoxRFSwitch.Controls.Add(this.label111);
            this.groupBoxRFSwitch.Controls.Add(this.textBox5Chan);
            this.groupBoxRFSwitch.Controls.Add(this.label112);
            this.groupBoxRFSwitch.Controls.Add(this.label104);
            this.groupBoxRFSwitch.Controls.Add(this.comboBox5Mode);
            this.groupBoxRFSwitch.Controls.Add(this.label106);
            this.groupBoxRFSwitch.Controls.Add(this.textBox5RfCop);
            this.groupBoxRFSwitch.Controls.Add(this.label107);
            this.groupBoxRFSwitch.Controls.Add(this.textBox5RfdBA);
            this.groupBoxRFSwitch.Controls.Add(this.textBox5RfdBB);
            this.groupBoxRFSwitch.Controls.Add(this.label108);
            this.groupBoxRFSwitch.Controls.Add(this.label109);
            this.groupBoxRFSwitch.Location = new System.Drawing.Point(7, 10);
            this.groupBoxRFSwitch.Name = "groupBoxRFSwitch";
            this.groupBoxRFSwitch.Size = new System.Drawing.Size(621, 314);
            this.groupBoxRFSwitch.TabIndex = 6;
            this.groupBoxRFSwitch.TabStop = false;
            // 
            // textBox5TotalTime
            // 
            this.textBox5TotalTime.Location = new System.Drawing.Point(448, 186);
            this.textBox5TotalTime.Name = "textBox5TotalTime";
            this.textBox5TotalTime.Size = new System.Drawing.Size(97, 25);
            this.textBox5TotalTime.TabIndex = 61;
            // 
            // textBox5channel
            // 
            this.textBox5channel.Location = new System.Drawing.Point(229, 215);
            this.textBox5channel.Name = "textBox5channel";
            this.textBox5channel.Size = new System.Drawing.Size(153, 25);
            this.textBox5channel.TabIndex = 63;
            this.textBox5channel.DoubleClick += new System.EventHandler(this.textBox5channel_DoubleClick);
            // 
            // textBox5Version
            // 
            this.textBox5Version.Location = new System.Drawing.Point(448, 124);
            this.textBox5Version.Name = "textBox5Version";
            this.textBox5Version.Size = new System.Drawing.Size(97, 25);
            this.textBox5Version.TabIndex = 60;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(48, 156);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(97, 15);
            this.label102.TabIndex = 16;
            this.label102.Text = "通道切换模式";
            // 
            // textBox5CPUTep
            // 
            this.textBox5CPUTep.Location = new System.Drawing.Point(448, 62);
            this.textBox5CPUTep.Name = "textBox5CPUTep";
            this.textBox5CPUTep.Size = new System.Drawing.Size(97, 25);
            this.textBox5CPUTep.TabIndex = 13;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label113.Location = new System.Drawing.Point(48, 220);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(52, 15);
            this.label113.TabIndex = 62;
            this.label113.Text = "频道数";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label110.Location = new System.Drawing.Point(448, 160);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(67, 15);
            this.label110.TabIndex = 59;
            this.label110.Text = "工作时间";
            // 
            // textBox5CurMod
            // 
            this.textBox5CurMod.Location = new System.Drawing.Point(229, 153);
            this.textBox5CurMod.Name = "textBox5CurMod";
            this.textBox5CurMod.Size = new System.Drawing.Size(153, 25);
            this.textBox5CurMod.TabIndex = 15;
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label111.Location = new System.Drawing.Point(448, 98);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(67, 15);
            this.label111.TabIndex = 45;
            this.label111.Text = "程序版本";
            // 
            // textBox5Chan
            // 
            this.textBox5Chan.Location = new System.Drawing.Point(229, 121);
            this.textBox5Chan.Name = "textBox5Chan";
            this.textBox5Chan.Size = new System.Drawing.Size(153, 25);
            this.textBox5Chan.TabIndex = 11;
            this.textBox5Chan.DoubleClick += new System.EventHandler(this.textBox5Chan_DoubleClick);
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label112.Location = new System.Drawing.Point(448, 36);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(37, 15);
            this.label112.TabIndex = 43;
            this.label112.Text = "温度";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(48, 124);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(97, 15);
            this.label104.TabIndex = 10;
            this.label104.Text = "当前工作通道";
            // 
            // comboBox5Mode
            // 
            this.comboBox5Mode.AutoCompleteCustomSource.AddRange(new string[] {
            "fgg "});
            this.comboBox5Mode.FormattingEnabled = true;
            this.comboBox5Mode.Items.AddRange(new object[] {
            "手动",
            "自动"});
            this.comboBox5Mode.Location = new System.Drawing.Point(229, 185);
            this.comboBox5Mode.Name = "comboBox5Mode";
            this.comboBox5Mode.Size = new System.Drawing.Size(153, 23);
            this.comboBox5Mode.TabIndex = 2;
            this.comboBox5Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox5Mode_SelectedIndexChanged);
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(48, 188);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(97, 15);
            this.label106.TabIndex = 9;
            this.label106.Text = "通道切换模式";
            // 
            // textBox5RfCop
            // 
            this.textBox5RfCop.Location = new System.Drawing.Point(229, 89);
            this.textBox5RfCop.Name = "textBox5RfCop";
            this.textBox5RfCop.Size = new System.Drawing.Size(153, 25);
            this.textBox5RfCop.TabIndex = 8;
            this.textBox5RfCop.DoubleClick += new System.EventHandler(this.textBox5RfCop_DoubleClick);
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(48, 92);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(67, 15);
            this.label107.TabIndex = 7;
            this.label107.Text = "切换阀值";
            // 
            // textBox5RfdBA
            // 
            this.textBox5RfdBA.Location = new System.Drawing.Point(229, 25);
            this.textBox5RfdBA.Name = "textBox5RfdBA";
            this.textBox5RfdBA.Size = new System.Drawing.Size(153, 25);
            this.textBox5RfdBA.TabIndex = 6;
            // 
            // textBox5RfdBB
            // 
            this.textBox5RfdBB.Location = new System.Drawing.Point(229, 57);
            this.textBox5RfdBB.Name = "textBox5RfdBB";
            this.textBox5RfdBB.Size = new System.Drawing.Size(153, 25);
            this.textBox5RfdBB.TabIndex = 5;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(48, 28);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(105, 15);
            this.label108.TabIndex = 3;
            this.label108.Text = "A通道输入功率";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(48, 60);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(105, 15);
            this.label109.TabIndex = 4;
            this.label109.Text = "B通道输入功率";
            // 
            // tabPageEDFA
            // 
            this.tabPageEDFA.Controls.Add(this.groupBoxEDFA1);
            this.tabPageEDFA.Location = new System.Drawing.Point(4, 55);
            this.tabPageEDFA.Name = "tabPageEDFA";
            this.tabPageEDFA.Size = new System.Drawing.Size(1016, 495);
            this.tabPageEDFA.TabIndex = 6;
            this.tabPageEDFA.Text = "EDFA";
            this.tabPageEDFA.UseVisualStyleBackColor = true;
            // 
            // groupBoxEDFA1
            // 
            this.groupBoxEDFA1.Controls.Add(this.textBoxedfaversion);
            this.groupBoxEDFA1.Controls.Add(this.label23);
            this.groupBoxEDFA1.Controls.Add(this.label134);
            this.groupBoxEDFA1.Controls.Add(this.label22);
            this.groupBoxEDFA1.Controls.Add(this.label133);
            this.groupBoxEDFA1.Controls.Add(this.buttonpumpswitch);
            this.groupBoxEDFA1.Controls.Add(this.textBoxedfatotaltime);
            this.groupBoxEDFA1.Controls.Add(this.textBoxedfapumpswitch);
            this.groupBoxEDFA1.Controls.Add(this.textBoxedfacputemp);
            this.groupBoxEDFA1.Controls.Add(this.label131);
            this.groupBoxEDFA1.Controls.Add(this.label132);
            this.groupBoxEDFA1.Controls.Add(this.textBoxedfapump2temp);
            this.groupBoxEDFA1.Controls.Add(this.textBoxedfapump2tec);
            this.groupBoxEDFA1.Controls.Add(this.label130);
            this.groupBoxEDFA1.Controls.Add(this.label129);
            this.groupBoxEDFA1.Controls.Add(this.label128);
            this.groupBoxEDFA1.Controls.Add(this.textBoxedfapump1tec);
            this.groupBoxEDFA1.Controls.Add(this.label121);
            this.groupBoxEDFA1.Controls.Add(this.textBoxedfainputpower);
            this.groupBoxEDFA1.Controls.Add(this.label122);
            this.groupBoxEDFA1.Controls.Add(this.textBoxedfapump2bias);
            this.groupBoxEDFA1.Controls.Add(this.label123);
            this.groupBoxEDFA1.Controls.Add(this.textBoxedfapump1temp);
            this.groupBoxEDFA1.Controls.Add(this.label124);
            this.groupBoxEDFA1.Controls.Add(this.textBoxedfapump1bias);
            this.groupBoxEDFA1.Controls.Add(this.label125);
            this.groupBoxEDFA1.Controls.Add(this.textBoxedfaopticalAtt);
            this.groupBoxEDFA1.Controls.Add(this.label126);
            this.groupBoxEDFA1.Controls.Add(this.textBoxedfaoutputpower);
            this.groupBoxEDFA1.Controls.Add(this.label127);
            this.groupBoxEDFA1.Location = new System.Drawing.Point(7, 10);
            this.groupBoxEDFA1.Name = "groupBoxEDFA1";
            this.groupBoxEDFA1.Size = new System.Drawing.Size(578, 361);
            this.groupBoxEDFA1.TabIndex = 0;
            this.groupBoxEDFA1.TabStop = false;
            // 
            // textBoxedfaversion
            // 
            this.textBoxedfaversion.BackColor = System.Drawing.Color.White;
            this.textBoxedfaversion.Location = new System.Drawing.Point(341, 179);
            this.textBoxedfaversion.Name = "textBoxedfaversion";
            this.textBoxedfaversion.ReadOnly = true;
            this.textBoxedfaversion.Size = new System.Drawing.Size(94, 25);
            this.textBoxedfaversion.TabIndex = 108;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label23.Location = new System.Drawing.Point(10, 201);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(23, 15);
            this.label23.TabIndex = 105;
            this.label23.Text = "2:";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label134.Location = new System.Drawing.Point(341, 88);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(67, 15);
            this.label134.TabIndex = 107;
            this.label134.Text = "工作时间";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label22.Location = new System.Drawing.Point(10, 97);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(23, 15);
            this.label22.TabIndex = 104;
            this.label22.Text = "1:";
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label133.Location = new System.Drawing.Point(341, 152);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(67, 15);
            this.label133.TabIndex = 105;
            this.label133.Text = "程序版本";
            // 
            // buttonpumpswitch
            // 
            this.buttonpumpswitch.Location = new System.Drawing.Point(212, 316);
            this.buttonpumpswitch.Name = "buttonpumpswitch";
            this.buttonpumpswitch.Size = new System.Drawing.Size(74, 23);
            this.buttonpumpswitch.TabIndex = 103;
            this.buttonpumpswitch.Text = "切换";
            this.buttonpumpswitch.UseVisualStyleBackColor = true;
            this.buttonpumpswitch.Click += new System.EventHandler(this.buttonpumpswitch_Click);
            // 
            // textBoxedfatotaltime
            // 
            this.textBoxedfatotaltime.BackColor = System.Drawing.Color.White;
            this.textBoxedfatotaltime.Location = new System.Drawing.Point(341, 115);
            this.textBoxedfatotaltime.Name = "textBoxedfatotaltime";
            this.textBoxedfatotaltime.ReadOnly = true;
            this.textBoxedfatotaltime.Size = new System.Drawing.Size(94, 25);
            this.textBoxedfatotaltime.TabIndex = 106;
            // 
            // textBoxedfapumpswitch
            // 
            this.textBoxedfapumpswitch.BackColor = System.Drawing.Color.White;
            this.textBoxedfapumpswitch.Location = new System.Drawing.Point(147, 314);
            this.textBoxedfapumpswitch.Name = "textBoxedfapumpswitch";
            this.textBoxedfapumpswitch.ReadOnly = true;
            this.textBoxedfapumpswitch.Size = new System.Drawing.Size(50, 25);
            this.textBoxedfapumpswitch.TabIndex = 102;
            // 
            // textBoxedfacputemp
            // 
            this.textBoxedfacputemp.BackColor = System.Drawing.Color.White;
            this.textBoxedfacputemp.Location = new System.Drawing.Point(341, 51);
            this.textBoxedfacputemp.Name = "textBoxedfacputemp";
            this.textBoxedfacputemp.ReadOnly = true;
            this.textBoxedfacputemp.Size = new System.Drawing.Size(94, 25);
            this.textBoxedfacputemp.TabIndex = 104;
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label131.Location = new System.Drawing.Point(10, 313);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(67, 15);
            this.label131.TabIndex = 101;
            this.label131.Text = "泵浦开关";
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label132.Location = new System.Drawing.Point(341, 24);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(37, 15);
            this.label132.TabIndex = 104;
            this.label132.Text = "温度";
            // 
            // textBoxedfapump2temp
            // 
            this.textBoxedfapump2temp.BackColor = System.Drawing.Color.White;
            this.textBoxedfapump2temp.Location = new System.Drawing.Point(146, 274);
            this.textBoxedfapump2temp.Name = "textBoxedfapump2temp";
            this.textBoxedfapump2temp.ReadOnly = true;
            this.textBoxedfapump2temp.Size = new System.Drawing.Size(94, 25);
            this.textBoxedfapump2temp.TabIndex = 100;
            // 
            // textBoxedfapump2tec
            // 
            this.textBoxedfapump2tec.BackColor = System.Drawing.Color.White;
            this.textBoxedfapump2tec.Location = new System.Drawing.Point(146, 249);
            this.textBoxedfapump2tec.Name = "textBoxedfapump2tec";
            this.textBoxedfapump2tec.ReadOnly = true;
            this.textBoxedfapump2tec.Size = new System.Drawing.Size(94, 25);
            this.textBoxedfapump2tec.TabIndex = 99;
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label130.Location = new System.Drawing.Point(10, 276);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(37, 15);
            this.label130.TabIndex = 98;
            this.label130.Text = "温度";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label129.Location = new System.Drawing.Point(10, 251);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(67, 15);
            this.label129.TabIndex = 97;
            this.label129.Text = "制冷电流";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label128.Location = new System.Drawing.Point(10, 226);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(67, 15);
            this.label128.TabIndex = 96;
            this.label128.Text = "偏置电流";
            // 
            // textBoxedfapump1tec
            // 
            this.textBoxedfapump1tec.BackColor = System.Drawing.Color.White;
            this.textBoxedfapump1tec.Location = new System.Drawing.Point(146, 147);
            this.textBoxedfapump1tec.Name = "textBoxedfapump1tec";
            this.textBoxedfapump1tec.ReadOnly = true;
            this.textBoxedfapump1tec.Size = new System.Drawing.Size(94, 25);
            this.textBoxedfapump1tec.TabIndex = 95;
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label121.Location = new System.Drawing.Point(10, 124);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(67, 15);
            this.label121.TabIndex = 94;
            this.label121.Text = "偏置电流";
            // 
            // textBoxedfainputpower
            // 
            this.textBoxedfainputpower.BackColor = System.Drawing.Color.White;
            this.textBoxedfainputpower.Location = new System.Drawing.Point(146, 14);
            this.textBoxedfainputpower.Name = "textBoxedfainputpower";
            this.textBoxedfainputpower.ReadOnly = true;
            this.textBoxedfainputpower.Size = new System.Drawing.Size(94, 25);
            this.textBoxedfainputpower.TabIndex = 93;
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label122.Location = new System.Drawing.Point(10, 18);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(82, 15);
            this.label122.TabIndex = 92;
            this.label122.Text = "输入光功率";
            // 
            // textBoxedfapump2bias
            // 
            this.textBoxedfapump2bias.BackColor = System.Drawing.Color.White;
            this.textBoxedfapump2bias.Location = new System.Drawing.Point(146, 224);
            this.textBoxedfapump2bias.Name = "textBoxedfapump2bias";
            this.textBoxedfapump2bias.ReadOnly = true;
            this.textBoxedfapump2bias.Size = new System.Drawing.Size(94, 25);
            this.textBoxedfapump2bias.TabIndex = 91;
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label123.Location = new System.Drawing.Point(10, 174);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(37, 15);
            this.label123.TabIndex = 90;
            this.label123.Text = "温度";
            // 
            // textBoxedfapump1temp
            // 
            this.textBoxedfapump1temp.BackColor = System.Drawing.Color.White;
            this.textBoxedfapump1temp.Location = new System.Drawing.Point(146, 172);
            this.textBoxedfapump1temp.Name = "textBoxedfapump1temp";
            this.textBoxedfapump1temp.ReadOnly = true;
            this.textBoxedfapump1temp.Size = new System.Drawing.Size(94, 25);
            this.textBoxedfapump1temp.TabIndex = 89;
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label124.Location = new System.Drawing.Point(10, 149);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(67, 15);
            this.label124.TabIndex = 88;
            this.label124.Text = "制冷电流";
            // 
            // textBoxedfapump1bias
            // 
            this.textBoxedfapump1bias.BackColor = System.Drawing.Color.White;
            this.textBoxedfapump1bias.Location = new System.Drawing.Point(146, 122);
            this.textBoxedfapump1bias.Name = "textBoxedfapump1bias";
            this.textBoxedfapump1bias.ReadOnly = true;
            this.textBoxedfapump1bias.Size = new System.Drawing.Size(94, 25);
            this.textBoxedfapump1bias.TabIndex = 87;
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label125.Location = new System.Drawing.Point(10, 66);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(67, 15);
            this.label125.TabIndex = 86;
            this.label125.Text = "光衰减值";
            // 
            // textBoxedfaopticalAtt
            // 
            this.textBoxedfaopticalAtt.BackColor = System.Drawing.Color.White;
            this.textBoxedfaopticalAtt.Location = new System.Drawing.Point(146, 64);
            this.textBoxedfaopticalAtt.Name = "textBoxedfaopticalAtt";
            this.textBoxedfaopticalAtt.ReadOnly = true;
            this.textBoxedfaopticalAtt.Size = new System.Drawing.Size(94, 25);
            this.textBoxedfaopticalAtt.TabIndex = 85;
            this.textBoxedfaopticalAtt.DoubleClick += new System.EventHandler(this.textBoxedfaopticalAtt_DoubleClick);
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label126.Location = new System.Drawing.Point(10, 64);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(0, 15);
            this.label126.TabIndex = 84;
            // 
            // textBoxedfaoutputpower
            // 
            this.textBoxedfaoutputpower.BackColor = System.Drawing.Color.White;
            this.textBoxedfaoutputpower.Location = new System.Drawing.Point(146, 39);
            this.textBoxedfaoutputpower.Name = "textBoxedfaoutputpower";
            this.textBoxedfaoutputpower.ReadOnly = true;
            this.textBoxedfaoutputpower.Size = new System.Drawing.Size(94, 25);
            this.textBoxedfaoutputpower.TabIndex = 83;
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label127.Location = new System.Drawing.Point(10, 42);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(82, 15);
            this.label127.TabIndex = 82;
            this.label127.Text = "输出光功率";
            // 
            // tabPagePreAmp
            // 
            this.tabPagePreAmp.Controls.Add(this.groupBoxAMPFangda);
            this.tabPagePreAmp.Location = new System.Drawing.Point(4, 55);
            this.tabPagePreAmp.Name = "tabPagePreAmp";
            this.tabPagePreAmp.Size = new System.Drawing.Size(1016, 495);
            this.tabPagePreAmp.TabIndex = 10;
            this.tabPagePreAmp.Text = "前置放大器";
            this.tabPagePreAmp.UseVisualStyleBackColor = true;
            // 
            // groupBoxAMPFangda
            // 
            this.groupBoxAMPFangda.Controls.Add(this.textBoxPreAmpCPUtemp);
            this.groupBoxAMPFangda.Controls.Add(this.label142);
            this.groupBoxAMPFangda.Controls.Add(this.textPreAmpRFLevel);
            this.groupBoxAMPFangda.Controls.Add(this.label143);
            this.groupBoxAMPFangda.Controls.Add(this.textBoxPreAmpVersion);
            this.groupBoxAMPFangda.Controls.Add(this.label144);
            this.groupBoxAMPFangda.Controls.Add(this.textBoxPreAmpTotalTime);
            this.groupBoxAMPFangda.Controls.Add(this.label145);
            this.groupBoxAMPFangda.Controls.Add(this.textBoxPreAmpChanNum);
            this.groupBoxAMPFangda.Controls.Add(this.label146);
            this.groupBoxAMPFangda.Controls.Add(this.textBoxPreAmpEQ);
            this.groupBoxAMPFangda.Controls.Add(this.label147);
            this.groupBoxAMPFangda.Controls.Add(this.textBoxPreAmpATT);
            this.groupBoxAMPFangda.Controls.Add(this.label148);
            this.groupBoxAMPFangda.Location = new System.Drawing.Point(32, 24);
            this.groupBoxAMPFangda.Name = "groupBoxAMPFangda";
            this.groupBoxAMPFangda.Size = new System.Drawing.Size(564, 293);
            this.groupBoxAMPFangda.TabIndex = 65;
            this.groupBoxAMPFangda.TabStop = false;
            // 
            // textBoxPreAmpCPUtemp
            // 
            this.textBoxPreAmpCPUtemp.BackColor = System.Drawing.Color.White;
            this.textBoxPreAmpCPUtemp.Location = new System.Drawing.Point(227, 162);
            this.textBoxPreAmpCPUtemp.Name = "textBoxPreAmpCPUtemp";
            this.textBoxPreAmpCPUtemp.ReadOnly = true;
            this.textBoxPreAmpCPUtemp.Size = new System.Drawing.Size(111, 25);
            this.textBoxPreAmpCPUtemp.TabIndex = 81;
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label142.Location = new System.Drawing.Point(28, 163);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(37, 15);
            this.label142.TabIndex = 80;
            this.label142.Text = "温度";
            // 
            // textPreAmpRFLevel
            // 
            this.textPreAmpRFLevel.BackColor = System.Drawing.Color.White;
            this.textPreAmpRFLevel.Location = new System.Drawing.Point(227, 30);
            this.textPreAmpRFLevel.Name = "textPreAmpRFLevel";
            this.textPreAmpRFLevel.ReadOnly = true;
            this.textPreAmpRFLevel.Size = new System.Drawing.Size(111, 25);
            this.textPreAmpRFLevel.TabIndex = 79;
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label143.Location = new System.Drawing.Point(28, 31);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(83, 15);
            this.label143.TabIndex = 78;
            this.label143.Text = "RF输出电平";
            // 
            // textBoxPreAmpVersion
            // 
            this.textBoxPreAmpVersion.BackColor = System.Drawing.Color.White;
            this.textBoxPreAmpVersion.Location = new System.Drawing.Point(227, 228);
            this.textBoxPreAmpVersion.Name = "textBoxPreAmpVersion";
            this.textBoxPreAmpVersion.ReadOnly = true;
            this.textBoxPreAmpVersion.Size = new System.Drawing.Size(111, 25);
            this.textBoxPreAmpVersion.TabIndex = 77;
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label144.Location = new System.Drawing.Point(28, 229);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(67, 15);
            this.label144.TabIndex = 76;
            this.label144.Text = "程序版本";
            // 
            // textBoxPreAmpTotalTime
            // 
            this.textBoxPreAmpTotalTime.BackColor = System.Drawing.Color.White;
            this.textBoxPreAmpTotalTime.Location = new System.Drawing.Point(227, 195);
            this.textBoxPreAmpTotalTime.Name = "textBoxPreAmpTotalTime";
            this.textBoxPreAmpTotalTime.ReadOnly = true;
            this.textBoxPreAmpTotalTime.Size = new System.Drawing.Size(111, 25);
            this.textBoxPreAmpTotalTime.TabIndex = 75;
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label145.Location = new System.Drawing.Point(28, 196);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(67, 15);
            this.label145.TabIndex = 74;
            this.label145.Text = "工作时间";
            // 
            // textBoxPreAmpChanNum
            // 
            this.textBoxPreAmpChanNum.BackColor = System.Drawing.Color.White;
            this.textBoxPreAmpChanNum.Location = new System.Drawing.Point(227, 129);
            this.textBoxPreAmpChanNum.Name = "textBoxPreAmpChanNum";
            this.textBoxPreAmpChanNum.ReadOnly = true;
            this.textBoxPreAmpChanNum.Size = new System.Drawing.Size(111, 25);
            this.textBoxPreAmpChanNum.TabIndex = 73;
            this.textBoxPreAmpChanNum.DoubleClick += new System.EventHandler(this.textBoxPreAmpChanNum_DoubleClick);
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label146.Location = new System.Drawing.Point(28, 130);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(52, 15);
            this.label146.TabIndex = 72;
            this.label146.Text = "频道数";
            // 
            // textBoxPreAmpEQ
            // 
            this.textBoxPreAmpEQ.BackColor = System.Drawing.Color.White;
            this.textBoxPreAmpEQ.Location = new System.Drawing.Point(227, 96);
            this.textBoxPreAmpEQ.Name = "textBoxPreAmpEQ";
            this.textBoxPreAmpEQ.ReadOnly = true;
            this.textBoxPreAmpEQ.Size = new System.Drawing.Size(111, 25);
            this.textBoxPreAmpEQ.TabIndex = 71;
            this.textBoxPreAmpEQ.DoubleClick += new System.EventHandler(this.textBoxPreAmpEQ_DoubleClick);
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label147.Location = new System.Drawing.Point(28, 97);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(68, 15);
            this.label147.TabIndex = 70;
            this.label147.Text = "EQ均衡量";
            // 
            // textBoxPreAmpATT
            // 
            this.textBoxPreAmpATT.BackColor = System.Drawing.Color.White;
            this.textBoxPreAmpATT.Location = new System.Drawing.Point(227, 63);
            this.textBoxPreAmpATT.Name = "textBoxPreAmpATT";
            this.textBoxPreAmpATT.ReadOnly = true;
            this.textBoxPreAmpATT.Size = new System.Drawing.Size(111, 25);
            this.textBoxPreAmpATT.TabIndex = 65;
            this.textBoxPreAmpATT.DoubleClick += new System.EventHandler(this.textBoxPreAmpATT_DoubleClick);
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label148.Location = new System.Drawing.Point(28, 64);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(31, 15);
            this.label148.TabIndex = 64;
            this.label148.Text = "ATT";
            // 
            // tabPageProReRcv
            // 
            this.tabPageProReRcv.Controls.Add(this.groupBoxProRetRece2);
            this.tabPageProReRcv.Controls.Add(this.groupBoxProRetRece1);
            this.tabPageProReRcv.Controls.Add(this.labelALURF);
            this.tabPageProReRcv.Controls.Add(this.labelDLURF);
            this.tabPageProReRcv.Controls.Add(this.labelCLURF);
            this.tabPageProReRcv.Controls.Add(this.labelBLURF);
            this.tabPageProReRcv.Location = new System.Drawing.Point(4, 55);
            this.tabPageProReRcv.Name = "tabPageProReRcv";
            this.tabPageProReRcv.Size = new System.Drawing.Size(1016, 495);
            this.tabPageProReRcv.TabIndex = 11;
            this.tabPageProReRcv.Text = "反向光收带射频切换";
            this.tabPageProReRcv.UseVisualStyleBackColor = true;
            // 
            // groupBoxProRetRece2
            // 
            this.groupBoxProRetRece2.Controls.Add(this.tBxProReRecvChanNum);
            this.groupBoxProRetRece2.Controls.Add(this.label182);
            this.groupBoxProRetRece2.Controls.Add(this.tBxProReRecvSWStaD);
            this.groupBoxProRetRece2.Controls.Add(this.tBxProReRecvCPUtemp);
            this.groupBoxProRetRece2.Controls.Add(this.tBxProReRecvSWStaC);
            this.groupBoxProRetRece2.Controls.Add(this.label184);
            this.groupBoxProRetRece2.Controls.Add(this.label171);
            this.groupBoxProRetRece2.Controls.Add(this.label151);
            this.groupBoxProRetRece2.Controls.Add(this.tBxProReRecvSWMdD);
            this.groupBoxProRetRece2.Controls.Add(this.tBxProReRecvSWMdC);
            this.groupBoxProRetRece2.Controls.Add(this.label172);
            this.groupBoxProRetRece2.Controls.Add(this.label165);
            this.groupBoxProRetRece2.Controls.Add(this.textBoxAGC8);
            this.groupBoxProRetRece2.Controls.Add(this.textBoxAGC7);
            this.groupBoxProRetRece2.Controls.Add(this.label173);
            this.groupBoxProRetRece2.Controls.Add(this.label166);
            this.groupBoxProRetRece2.Controls.Add(this.tBxProReRecvPwrD);
            this.groupBoxProRetRece2.Controls.Add(this.tBxProReRecvPwrC);
            this.groupBoxProRetRece2.Controls.Add(this.label175);
            this.groupBoxProRetRece2.Controls.Add(this.tBxProReRecvMGCD);
            this.groupBoxProRetRece2.Controls.Add(this.label168);
            this.groupBoxProRetRece2.Controls.Add(this.label176);
            this.groupBoxProRetRece2.Controls.Add(this.tBxProReRecvMGCC);
            this.groupBoxProRetRece2.Controls.Add(this.tBxProReRecvRFD);
            this.groupBoxProRetRece2.Controls.Add(this.label169);
            this.groupBoxProRetRece2.Controls.Add(this.label177);
            this.groupBoxProRetRece2.Controls.Add(this.tBxProReRecvRFC);
            this.groupBoxProRetRece2.Controls.Add(this.label170);
            this.groupBoxProRetRece2.Location = new System.Drawing.Point(6, 196);
            this.groupBoxProRetRece2.Name = "groupBoxProRetRece2";
            this.groupBoxProRetRece2.Size = new System.Drawing.Size(832, 197);
            this.groupBoxProRetRece2.TabIndex = 62;
            this.groupBoxProRetRece2.TabStop = false;
            // 
            // tBxProReRecvChanNum
            // 
            this.tBxProReRecvChanNum.BackColor = System.Drawing.Color.White;
            this.tBxProReRecvChanNum.Location = new System.Drawing.Point(316, 154);
            this.tBxProReRecvChanNum.Name = "tBxProReRecvChanNum";
            this.tBxProReRecvChanNum.ReadOnly = true;
            this.tBxProReRecvChanNum.Size = new System.Drawing.Size(62, 25);
            this.tBxProReRecvChanNum.TabIndex = 47;
            this.tBxProReRecvChanNum.DoubleClick += new System.EventHandler(this.tBxProReRecvChanNum_DoubleClick);
            // 
            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label182.Location = new System.Drawing.Point(226, 158);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(52, 15);
            this.label182.TabIndex = 46;
            this.label182.Text = "频道数";
            // 
            // tBxProReRecvSWStaD
            // 
            this.tBxProReRecvSWStaD.BackColor = System.Drawing.Color.White;
            this.tBxProReRecvSWStaD.Location = new System.Drawing.Point(732, 71);
            this.tBxProReRecvSWStaD.Name = "tBxProReRecvSWStaD";
            this.tBxProReRecvSWStaD.ReadOnly = true;
            this.tBxProReRecvSWStaD.Size = new System.Drawing.Size(72, 25);
            this.tBxProReRecvSWStaD.TabIndex = 61;
            // 
            // tBxProReRecvCPUtemp
            // 
            this.tBxProReRecvCPUtemp.BackColor = System.Drawing.Color.White;
            this.tBxProReRecvCPUtemp.Location = new System.Drawing.Point(555, 155);
            this.tBxProReRecvCPUtemp.Name = "tBxProReRecvCPUtemp";
            this.tBxProReRecvCPUtemp.ReadOnly = true;
            this.tBxProReRecvCPUtemp.Size = new System.Drawing.Size(72, 25);
            this.tBxProReRecvCPUtemp.TabIndex = 33;
            // 
            // tBxProReRecvSWStaC
            // 
            this.tBxProReRecvSWStaC.BackColor = System.Drawing.Color.White;
            this.tBxProReRecvSWStaC.Location = new System.Drawing.Point(297, 70);
            this.tBxProReRecvSWStaC.Name = "tBxProReRecvSWStaC";
            this.tBxProReRecvSWStaC.ReadOnly = true;
            this.tBxProReRecvSWStaC.Size = new System.Drawing.Size(72, 25);
            this.tBxProReRecvSWStaC.TabIndex = 61;
            // 
            // label184
            // 
            this.label184.AutoSize = true;
            this.label184.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label184.Location = new System.Drawing.Point(447, 164);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(37, 15);
            this.label184.TabIndex = 32;
            this.label184.Text = "温度";
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label171.Location = new System.Drawing.Point(621, 75);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(83, 15);
            this.label171.TabIndex = 60;
            this.label171.Text = "RF输出开关";
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label151.Location = new System.Drawing.Point(184, 74);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(83, 15);
            this.label151.TabIndex = 60;
            this.label151.Text = "RF输出开关";
            // 
            // tBxProReRecvSWMdD
            // 
            this.tBxProReRecvSWMdD.BackColor = System.Drawing.Color.White;
            this.tBxProReRecvSWMdD.Location = new System.Drawing.Point(541, 69);
            this.tBxProReRecvSWMdD.Name = "tBxProReRecvSWMdD";
            this.tBxProReRecvSWMdD.ReadOnly = true;
            this.tBxProReRecvSWMdD.Size = new System.Drawing.Size(62, 25);
            this.tBxProReRecvSWMdD.TabIndex = 59;
            // 
            // tBxProReRecvSWMdC
            // 
            this.tBxProReRecvSWMdC.BackColor = System.Drawing.Color.White;
            this.tBxProReRecvSWMdC.Location = new System.Drawing.Point(120, 69);
            this.tBxProReRecvSWMdC.Name = "tBxProReRecvSWMdC";
            this.tBxProReRecvSWMdC.ReadOnly = true;
            this.tBxProReRecvSWMdC.Size = new System.Drawing.Size(62, 25);
            this.tBxProReRecvSWMdC.TabIndex = 59;
            // 
            // label172
            // 
            this.label172.AutoSize = true;
            this.label172.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label172.Location = new System.Drawing.Point(419, 74);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(113, 15);
            this.label172.TabIndex = 58;
            this.label172.Text = "RF输出控制模式";
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label165.Location = new System.Drawing.Point(6, 74);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(113, 15);
            this.label165.TabIndex = 58;
            this.label165.Text = "RF输出控制模式";
            // 
            // textBoxAGC8
            // 
            this.textBoxAGC8.BackColor = System.Drawing.Color.White;
            this.textBoxAGC8.Location = new System.Drawing.Point(732, 101);
            this.textBoxAGC8.Name = "textBoxAGC8";
            this.textBoxAGC8.ReadOnly = true;
            this.textBoxAGC8.Size = new System.Drawing.Size(72, 25);
            this.textBoxAGC8.TabIndex = 57;
            this.textBoxAGC8.DoubleClick += new System.EventHandler(this.textBoxAGC8_DoubleClick);
            // 
            // textBoxAGC7
            // 
            this.textBoxAGC7.BackColor = System.Drawing.Color.White;
            this.textBoxAGC7.Location = new System.Drawing.Point(297, 101);
            this.textBoxAGC7.Name = "textBoxAGC7";
            this.textBoxAGC7.ReadOnly = true;
            this.textBoxAGC7.Size = new System.Drawing.Size(72, 25);
        }
    }
}
