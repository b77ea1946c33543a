using System;
using System.Windows.Forms;
using System.Drawing;



namespace VDevs.Model
{ 
	public partial class CViewWos3KNew : CViewDevBase
	{
		#region
		private void InitializeComponentPart2()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CViewWos3KNew));
            System.Windows.Forms.ListViewItem listViewItem111 = new System.Windows.Forms.ListViewItem("1");
            System.Windows.Forms.ListViewItem listViewItem112 = new System.Windows.Forms.ListViewItem("2");
            System.Windows.Forms.ListViewItem listViewItem113 = new System.Windows.Forms.ListViewItem("3");
            System.Windows.Forms.ListViewItem listViewItem114 = new System.Windows.Forms.ListViewItem("4");
            System.Windows.Forms.ListViewItem listViewItem115 = new System.Windows.Forms.ListViewItem("5");
            System.Windows.Forms.ListViewItem listViewItem116 = new System.Windows.Forms.ListViewItem("6");
            System.Windows.Forms.ListViewItem listViewItem117 = new System.Windows.Forms.ListViewItem("7");
            System.Windows.Forms.ListViewItem listViewItem118 = new System.Windows.Forms.ListViewItem("8");
            System.Windows.Forms.ListViewItem listViewItem119 = new System.Windows.Forms.ListViewItem("9");
            System.Windows.Forms.ListViewItem listViewItem120 = new System.Windows.Forms.ListViewItem("10");
            this.label81.Size = new System.Drawing.Size(142, 15);
            this.label81.TabIndex = 40;
            this.label81.Text = "最后一次上电时间：";
            // 
            // textBox30
            // 
            this.textBox30.BackColor = System.Drawing.Color.White;
            this.textBox30.Location = new System.Drawing.Point(93, 223);
            this.textBox30.Name = "textBox30";
            this.textBox30.ReadOnly = true;
            this.textBox30.Size = new System.Drawing.Size(81, 25);
            this.textBox30.TabIndex = 39;
            // 
            // textBox31
            // 
            this.textBox31.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox31.Location = new System.Drawing.Point(160, 130);
            this.textBox31.Name = "textBox31";
            this.textBox31.ReadOnly = true;
            this.textBox31.Size = new System.Drawing.Size(111, 25);
            this.textBox31.TabIndex = 37;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.Location = new System.Drawing.Point(15, 133);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(172, 15);
            this.label82.TabIndex = 36;
            this.label82.Text = "输入射频信号告警标志：";
            // 
            // textBox32
            // 
            this.textBox32.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox32.Location = new System.Drawing.Point(160, 86);
            this.textBox32.Name = "textBox32";
            this.textBox32.ReadOnly = true;
            this.textBox32.Size = new System.Drawing.Size(111, 25);
            this.textBox32.TabIndex = 35;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.Location = new System.Drawing.Point(15, 89);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(127, 15);
            this.label83.TabIndex = 34;
            this.label83.Text = "制冷或加热电流：";
            // 
            // textBox33
            // 
            this.textBox33.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox33.Location = new System.Drawing.Point(160, 64);
            this.textBox33.Name = "textBox33";
            this.textBox33.ReadOnly = true;
            this.textBox33.Size = new System.Drawing.Size(111, 25);
            this.textBox33.TabIndex = 33;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label84.Location = new System.Drawing.Point(15, 67);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(97, 15);
            this.label84.TabIndex = 32;
            this.label84.Text = "激光器温度：";
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(371, 394);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "空槽";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "序号";
            this.columnHeader7.Width = 43;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "目标IP地址";
            this.columnHeader8.Width = 160;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(187, 18);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(101, 23);
            this.button3.TabIndex = 81;
            this.button3.Text = "衰减模式切换";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // textBox34
            // 
            this.textBox34.BackColor = System.Drawing.Color.White;
            this.textBox34.Location = new System.Drawing.Point(94, 20);
            this.textBox34.Name = "textBox34";
            this.textBox34.ReadOnly = true;
            this.textBox34.Size = new System.Drawing.Size(81, 25);
            this.textBox34.TabIndex = 80;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label105.Location = new System.Drawing.Point(17, 25);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(71, 12);
            this.label105.TabIndex = 66;
            this.label105.Text = "MGC衰减量：";
            // 
            // textBox35
            // 
            this.textBox35.BackColor = System.Drawing.Color.White;
            this.textBox35.Location = new System.Drawing.Point(162, 104);
            this.textBox35.Name = "textBox35";
            this.textBox35.ReadOnly = true;
            this.textBox35.Size = new System.Drawing.Size(111, 25);
            this.textBox35.TabIndex = 81;
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label114.Location = new System.Drawing.Point(17, 109);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(59, 12);
            this.label114.TabIndex = 80;
            this.label114.Text = "CPU温度：";
            // 
            // textBox36
            // 
            this.textBox36.BackColor = System.Drawing.Color.White;
            this.textBox36.Location = new System.Drawing.Point(162, 20);
            this.textBox36.Name = "textBox36";
            this.textBox36.ReadOnly = true;
            this.textBox36.Size = new System.Drawing.Size(111, 25);
            this.textBox36.TabIndex = 79;
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label115.Location = new System.Drawing.Point(17, 25);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(77, 12);
            this.label115.TabIndex = 78;
            this.label115.Text = "接收光功率：";
            // 
            // textBox37
            // 
            this.textBox37.BackColor = System.Drawing.Color.White;
            this.textBox37.Location = new System.Drawing.Point(162, 146);
            this.textBox37.Name = "textBox37";
            this.textBox37.ReadOnly = true;
            this.textBox37.Size = new System.Drawing.Size(111, 25);
            this.textBox37.TabIndex = 77;
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label116.Location = new System.Drawing.Point(17, 151);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(65, 12);
            this.label116.TabIndex = 76;
            this.label116.Text = "程序版本：";
            // 
            // textBox38
            // 
            this.textBox38.BackColor = System.Drawing.Color.White;
            this.textBox38.Location = new System.Drawing.Point(162, 125);
            this.textBox38.Name = "textBox38";
            this.textBox38.ReadOnly = true;
            this.textBox38.Size = new System.Drawing.Size(111, 25);
            this.textBox38.TabIndex = 75;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label117.Location = new System.Drawing.Point(17, 130);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(77, 12);
            this.label117.TabIndex = 74;
            this.label117.Text = "总工作时间：";
            // 
            // textBox39
            // 
            this.textBox39.BackColor = System.Drawing.Color.White;
            this.textBox39.Location = new System.Drawing.Point(162, 83);
            this.textBox39.Name = "textBox39";
            this.textBox39.ReadOnly = true;
            this.textBox39.Size = new System.Drawing.Size(111, 25);
            this.textBox39.TabIndex = 73;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label118.Location = new System.Drawing.Point(17, 88);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(77, 12);
            this.label118.TabIndex = 72;
            this.label118.Text = "系统频道数：";
            // 
            // textBox40
            // 
            this.textBox40.BackColor = System.Drawing.Color.White;
            this.textBox40.Location = new System.Drawing.Point(162, 62);
            this.textBox40.Name = "textBox40";
            this.textBox40.ReadOnly = true;
            this.textBox40.Size = new System.Drawing.Size(111, 25);
            this.textBox40.TabIndex = 71;
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label119.Location = new System.Drawing.Point(17, 67);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(65, 12);
            this.label119.TabIndex = 70;
            this.label119.Text = "EQ均衡量：";
            // 
            // textBox41
            // 
            this.textBox41.BackColor = System.Drawing.Color.White;
            this.textBox41.Location = new System.Drawing.Point(162, 41);
            this.textBox41.Name = "textBox41";
            this.textBox41.ReadOnly = true;
            this.textBox41.Size = new System.Drawing.Size(111, 25);
            this.textBox41.TabIndex = 65;
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label120.Location = new System.Drawing.Point(17, 46);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(89, 12);
            this.label120.TabIndex = 64;
            this.label120.Text = "输出射频电平：";
            // 
            // textBox42
            // 
            this.textBox42.BackColor = System.Drawing.Color.White;
            this.textBox42.Location = new System.Drawing.Point(162, 104);
            this.textBox42.Name = "textBox42";
            this.textBox42.ReadOnly = true;
            this.textBox42.Size = new System.Drawing.Size(111, 25);
            this.textBox42.TabIndex = 81;
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label135.Location = new System.Drawing.Point(17, 109);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(59, 12);
            this.label135.TabIndex = 80;
            this.label135.Text = "CPU温度：";
            // 
            // textBox43
            // 
            this.textBox43.BackColor = System.Drawing.Color.White;
            this.textBox43.Location = new System.Drawing.Point(162, 20);
            this.textBox43.Name = "textBox43";
            this.textBox43.ReadOnly = true;
            this.textBox43.Size = new System.Drawing.Size(111, 25);
            this.textBox43.TabIndex = 79;
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label136.Location = new System.Drawing.Point(17, 25);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(77, 12);
            this.label136.TabIndex = 78;
            this.label136.Text = "接收光功率：";
            // 
            // textBox44
            // 
            this.textBox44.BackColor = System.Drawing.Color.White;
            this.textBox44.Location = new System.Drawing.Point(162, 146);
            this.textBox44.Name = "textBox44";
            this.textBox44.ReadOnly = true;
            this.textBox44.Size = new System.Drawing.Size(111, 25);
            this.textBox44.TabIndex = 77;
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label137.Location = new System.Drawing.Point(17, 151);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(65, 12);
            this.label137.TabIndex = 76;
            this.label137.Text = "程序版本：";
            // 
            // textBox45
            // 
            this.textBox45.BackColor = System.Drawing.Color.White;
            this.textBox45.Location = new System.Drawing.Point(162, 125);
            this.textBox45.Name = "textBox45";
            this.textBox45.ReadOnly = true;
            this.textBox45.Size = new System.Drawing.Size(111, 25);
            this.textBox45.TabIndex = 75;
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label138.Location = new System.Drawing.Point(17, 130);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(77, 12);
            this.label138.TabIndex = 74;
            this.label138.Text = "总工作时间：";
            // 
            // textBox46
            // 
            this.textBox46.BackColor = System.Drawing.Color.White;
            this.textBox46.Location = new System.Drawing.Point(162, 83);
            this.textBox46.Name = "textBox46";
            this.textBox46.ReadOnly = true;
            this.textBox46.Size = new System.Drawing.Size(111, 25);
            this.textBox46.TabIndex = 73;
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label139.Location = new System.Drawing.Point(17, 88);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(77, 12);
            this.label139.TabIndex = 72;
            this.label139.Text = "系统频道数：";
            // 
            // textBox47
            // 
            this.textBox47.BackColor = System.Drawing.Color.White;
            this.textBox47.Location = new System.Drawing.Point(162, 62);
            this.textBox47.Name = "textBox47";
            this.textBox47.ReadOnly = true;
            this.textBox47.Size = new System.Drawing.Size(111, 25);
            this.textBox47.TabIndex = 71;
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label140.Location = new System.Drawing.Point(17, 67);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(65, 12);
            this.label140.TabIndex = 70;
            this.label140.Text = "EQ均衡量：";
            // 
            // textBox48
            // 
            this.textBox48.BackColor = System.Drawing.Color.White;
            this.textBox48.Location = new System.Drawing.Point(162, 41);
            this.textBox48.Name = "textBox48";
            this.textBox48.ReadOnly = true;
            this.textBox48.Size = new System.Drawing.Size(111, 25);
            this.textBox48.TabIndex = 65;
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label141.Location = new System.Drawing.Point(17, 46);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(89, 12);
            this.label141.TabIndex = 64;
            this.label141.Text = "输出射频电平：";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "alarm0.png");
            this.imageList1.Images.SetKeyName(1, "alarm1.png");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1054, 633);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage9
            // 
            this.tabPage9.AutoScroll = true;
            this.tabPage9.Controls.Add(this.pictureBox11);
            this.tabPage9.Controls.Add(this.listView1);
            this.tabPage9.Controls.Add(this.panelSlot);
            this.tabPage9.Location = new System.Drawing.Point(4, 25);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(1046, 604);
            this.tabPage9.TabIndex = 2;
            this.tabPage9.Text = "槽位信息";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
            this.pictureBox11.Location = new System.Drawing.Point(14, 20);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(289, 216);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox11.TabIndex = 5;
            this.pictureBox11.TabStop = false;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            listViewItem111.StateImageIndex = 0;
            listViewItem112.StateImageIndex = 0;
            listViewItem113.StateImageIndex = 0;
            listViewItem114.StateImageIndex = 0;
            listViewItem115.StateImageIndex = 0;
            listViewItem116.StateImageIndex = 0;
            listViewItem117.StateImageIndex = 0;
            listViewItem118.StateImageIndex = 0;
            listViewItem119.StateImageIndex = 0;
            listViewItem120.StateImageIndex = 0;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem111,
            listViewItem112,
            listViewItem113,
            listViewItem114,
            listViewItem115,
            listViewItem116,
            listViewItem117,
            listViewItem118,
            listViewItem119,
            listViewItem120});
            this.listView1.Location = new System.Drawing.Point(14, 253);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(838, 240);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "槽位号";
            this.columnHeader3.Width = 66;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "当前模块名";
            this.columnHeader4.Width = 217;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "描述";
            this.columnHeader5.Width = 245;
            // 
            // panelSlot
            // 
            this.panelSlot.Location = new System.Drawing.Point(309, 20);
            this.panelSlot.Name = "panelSlot";
            this.panelSlot.Size = new System.Drawing.Size(561, 216);
            this.panelSlot.TabIndex = 3;
            // 
            // tabPage7
            // 
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Controls.Add(this.panel2);
            this.tabPage7.Controls.Add(this.cTableViewTrapAddrs);
            this.tabPage7.Location = new System.Drawing.Point(4, 25);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(1046, 604);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "主机";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.textBox0HostIp);
            this.panel2.Controls.Add(this.textBox0SN5V);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.textBoxSN);
            this.panel2.Controls.Add(this.textBox0MP5V);
            this.panel2.Controls.Add(this.textBox0MN5V);
            this.panel2.Controls.Add(this.label208);
            this.panel2.Controls.Add(this.textBox0SP5V);
            this.panel2.Controls.Add(this.textBox0HostVer);
            this.panel2.Controls.Add(this.textBox0MP24V);
            this.panel2.Controls.Add(this.textBox0HostTotal);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.textBox0HostTemp);
            this.panel2.Controls.Add(this.textBox0SP24V);
            this.panel2.Controls.Add(this.textBox0Phyaddr);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.textBox0Subnet);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.textBox0Gateway);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Location = new System.Drawing.Point(19, 21);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(367, 425);
            this.panel2.TabIndex = 68;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(89, 26);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(67, 15);
            this.label18.TabIndex = 60;
            this.label18.Text = "主路电源";
            // 
            // textBox0HostIp
            // 
            this.textBox0HostIp.BackColor = System.Drawing.Color.White;
            this.textBox0HostIp.Location = new System.Drawing.Point(168, 149);
            this.textBox0HostIp.MaxLength = 256;
            this.textBox0HostIp.Name = "textBox0HostIp";
            this.textBox0HostIp.ReadOnly = true;
            this.textBox0HostIp.Size = new System.Drawing.Size(146, 25);
            this.textBox0HostIp.TabIndex = 67;
            this.textBox0HostIp.Visible = false;
            // 
            // textBox0SN5V
            // 
            this.textBox0SN5V.BackColor = System.Drawing.Color.White;
            this.textBox0SN5V.Location = new System.Drawing.Point(250, 105);
            this.textBox0SN5V.MaxLength = 256;
            this.textBox0SN5V.Name = "textBox0SN5V";
            this.textBox0SN5V.ReadOnly = true;
            this.textBox0SN5V.Size = new System.Drawing.Size(76, 25);
            this.textBox0SN5V.TabIndex = 58;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 152);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(83, 15);
            this.label9.TabIndex = 66;
            this.label9.Text = "机框IP地址";
            this.label9.Visible = false;
            // 
            // textBoxSN
            // 
            this.textBoxSN.BackColor = System.Drawing.Color.White;
            this.textBoxSN.Location = new System.Drawing.Point(168, 359);
            this.textBoxSN.MaxLength = 256;
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(146, 25);
            this.textBoxSN.TabIndex = 65;
            // 
            // textBox0MP5V
            // 
            this.textBox0MP5V.BackColor = System.Drawing.Color.White;
            this.textBox0MP5V.Location = new System.Drawing.Point(92, 83);
            this.textBox0MP5V.MaxLength = 256;
            this.textBox0MP5V.Name = "textBox0MP5V";
            this.textBox0MP5V.ReadOnly = true;
            this.textBox0MP5V.Size = new System.Drawing.Size(79, 25);
            this.textBox0MP5V.TabIndex = 57;
            // 
            // textBox0MN5V
            // 
            this.textBox0MN5V.BackColor = System.Drawing.Color.White;
            this.textBox0MN5V.Location = new System.Drawing.Point(92, 105);
            this.textBox0MN5V.MaxLength = 256;
            this.textBox0MN5V.Name = "textBox0MN5V";
            this.textBox0MN5V.ReadOnly = true;
            this.textBox0MN5V.Size = new System.Drawing.Size(79, 25);
            this.textBox0MN5V.TabIndex = 59;
            // 
            // label208
            // 
            this.label208.AutoSize = true;
            this.label208.Location = new System.Drawing.Point(5, 369);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(23, 15);
            this.label208.TabIndex = 64;
            this.label208.Text = "SN";
            // 
            // textBox0SP5V
            // 
            this.textBox0SP5V.BackColor = System.Drawing.Color.White;
            this.textBox0SP5V.Location = new System.Drawing.Point(250, 83);
            this.textBox0SP5V.MaxLength = 256;
            this.textBox0SP5V.Name = "textBox0SP5V";
            this.textBox0SP5V.ReadOnly = true;
            this.textBox0SP5V.Size = new System.Drawing.Size(76, 25);
            this.textBox0SP5V.TabIndex = 56;
            // 
            // textBox0HostVer
            // 
            this.textBox0HostVer.BackColor = System.Drawing.Color.White;
            this.textBox0HostVer.Location = new System.Drawing.Point(168, 329);
            this.textBox0HostVer.MaxLength = 256;
            this.textBox0HostVer.Name = "textBox0HostVer";
            this.textBox0HostVer.ReadOnly = true;
            this.textBox0HostVer.Size = new System.Drawing.Size(146, 25);
            this.textBox0HostVer.TabIndex = 52;
            // 
            // textBox0MP24V
            // 
            this.textBox0MP24V.BackColor = System.Drawing.Color.White;
            this.textBox0MP24V.Location = new System.Drawing.Point(92, 61);
            this.textBox0MP24V.MaxLength = 256;
            this.textBox0MP24V.Name = "textBox0MP24V";
            this.textBox0MP24V.ReadOnly = true;
            this.textBox0MP24V.Size = new System.Drawing.Size(79, 25);
            this.textBox0MP24V.TabIndex = 55;
            // 
            // textBox0HostTotal
            // 
            this.textBox0HostTotal.BackColor = System.Drawing.Color.White;
            this.textBox0HostTotal.Location = new System.Drawing.Point(168, 299);
            this.textBox0HostTotal.MaxLength = 256;
            this.textBox0HostTotal.Name = "textBox0HostTotal";
            this.textBox0HostTotal.ReadOnly = true;
            this.textBox0HostTotal.Size = new System.Drawing.Size(146, 25);
            this.textBox0HostTotal.TabIndex = 51;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 64);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(39, 15);
            this.label19.TabIndex = 61;
            this.label19.Text = "+24V";
            // 
            // textBox0HostTemp
            // 
            this.textBox0HostTemp.BackColor = System.Drawing.Color.White;
            this.textBox0HostTemp.Location = new System.Drawing.Point(168, 269);
            this.textBox0HostTemp.MaxLength = 256;
            this.textBox0HostTemp.Name = "textBox0HostTemp";
            this.textBox0HostTemp.ReadOnly = true;
            this.textBox0HostTemp.Size = new System.Drawing.Size(146, 25);
            this.textBox0HostTemp.TabIndex = 50;
            // 
            // textBox0SP24V
            // 
            this.textBox0SP24V.BackColor = System.Drawing.Color.White;
            this.textBox0SP24V.Location = new System.Drawing.Point(250, 61);
            this.textBox0SP24V.MaxLength = 256;
            this.textBox0SP24V.Name = "textBox0SP24V";
            this.textBox0SP24V.ReadOnly = true;
            this.textBox0SP24V.Size = new System.Drawing.Size(76, 25);
            this.textBox0SP24V.TabIndex = 54;
            // 
            // textBox0Phyaddr
            // 
            this.textBox0Phyaddr.BackColor = System.Drawing.Color.White;
            this.textBox0Phyaddr.Location = new System.Drawing.Point(168, 239);
            this.textBox0Phyaddr.MaxLength = 256;
            this.textBox0Phyaddr.Name = "textBox0Phyaddr";
            this.textBox0Phyaddr.ReadOnly = true;
            this.textBox0Phyaddr.Size = new System.Drawing.Size(146, 25);
            this.textBox0Phyaddr.TabIndex = 49;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(5, 108);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(31, 15);
            this.label21.TabIndex = 63;
            this.label21.Text = "-5V";
            // 
            // textBox0Subnet
            // 
            this.textBox0Subnet.BackColor = System.Drawing.Color.White;
            this.textBox0Subnet.Location = new System.Drawing.Point(168, 209);
            this.textBox0Subnet.MaxLength = 256;
            this.textBox0Subnet.Name = "textBox0Subnet";
            this.textBox0Subnet.ReadOnly = true;
            this.textBox0Subnet.Size = new System.Drawing.Size(146, 25);
            this.textBox0Subnet.TabIndex = 48;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(5, 86);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(31, 15);
            this.label20.TabIndex = 62;
            this.label20.Text = "+5V";
            // 
            // textBox0Gateway
            // 
            this.textBox0Gateway.BackColor = System.Drawing.Color.White;
            this.textBox0Gateway.Location = new System.Drawing.Point(168, 179);
            this.textBox0Gateway.MaxLength = 256;
            this.textBox0Gateway.Name = "textBox0Gateway";
            this.textBox0Gateway.ReadOnly = true;
            this.textBox0Gateway.Size = new System.Drawing.Size(146, 25);
            this.textBox0Gateway.TabIndex = 47;
            this.textBox0Gateway.TextChanged += new System.EventHandler(this.textBox0Gateway_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(247, 26);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(67, 15);
            this.label17.TabIndex = 53;
            this.label17.Text = "副路电源";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(5, 338);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(67, 15);
            this.label16.TabIndex = 45;
            this.label16.Text = "程序版本";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 183);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 15);
            this.label10.TabIndex = 40;
            this.label10.Text = "IP";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 307);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 15);
            this.label15.TabIndex = 44;
            this.label15.Text = "工作时间";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(5, 214);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 15);
            this.label11.TabIndex = 41;
            this.label11.Text = "子网掩码";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 276);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 15);
            this.label13.TabIndex = 43;
            this.label13.Text = "温度";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 245);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(31, 15);
            this.label12.TabIndex = 42;
            this.label12.Text = "MAC";
            // 
            // cTableViewTrapAddrs
            // 
            this.cTableViewTrapAddrs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.cTableViewTrapAddrs.FullRowSelect = true;
            this.cTableViewTrapAddrs.GridLines = true;
            this.cTableViewTrapAddrs.Location = new System.Drawing.Point(407, 21);
            this.cTableViewTrapAddrs.Name = "cTableViewTrapAddrs";
            this.cTableViewTrapAddrs.OwnerDraw = true;
            this.cTableViewTrapAddrs.Size = new System.Drawing.Size(323, 244);
            this.cTableViewTrapAddrs.TabIndex = 46;
            this.cTableViewTrapAddrs.UseCompatibleStateImageBehavior = false;
            this.cTableViewTrapAddrs.View = System.Windows.Forms.View.Details;
            this.cTableViewTrapAddrs.SelectedIndexChanged += new System.EventHandler(this.cTableViewTrapAddrs_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 87;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "目标IP地址";
            this.columnHeader2.Width = 221;
            // 
            // tabPage8
            // 
            this.tabPage8.AutoScroll = true;
            this.tabPage8.Controls.Add(this.panel1);
            this.tabPage8.Controls.Add(this.tabControlSubDevs);
            this.tabPage8.Location = new System.Drawing.Point(4, 25);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(1046, 604);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "模块";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.labelCurrtSlotInfor);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this.button9);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1040, 26);
            this.panel1.TabIndex = 1;
            // 
            // labelCurrtSlotInfor
            // 
            this.labelCurrtSlotInfor.AutoSize = true;
            this.labelCurrtSlotInfor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCurrtSlotInfor.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCurrtSlotInfor.Font = new System.Drawing.Font("SimSun", 12F);
            this.labelCurrtSlotInfor.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.labelCurrtSlotInfor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCurrtSlotInfor.Location = new System.Drawing.Point(135, 0);
            this.labelCurrtSlotInfor.Name = "labelCurrtSlotInfor";
            this.labelCurrtSlotInfor.Size = new System.Drawing.Size(51, 22);
            this.labelCurrtSlotInfor.TabIndex = 5;
            this.labelCurrtSlotInfor.Text = "    ";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Dock = System.Windows.Forms.DockStyle.Left;
            this.label33.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label33.Location = new System.Drawing.Point(46, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(89, 20);
            this.label33.TabIndex = 3;
            this.label33.Text = "槽位信息";
            // 
            // button9
            // 
            this.button9.Dock = System.Windows.Forms.DockStyle.Left;
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button9.Image = ((System.Drawing.Image)(resources.GetObject("button9.Image")));
            this.button9.Location = new System.Drawing.Point(0, 0);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(46, 24);
            this.button9.TabIndex = 2;
            this.button9.Text = "  ";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // tabControlSubDevs
            // 
            this.tabControlSubDevs.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControlSubDevs.Controls.Add(this.tabPageRecv);
            this.tabControlSubDevs.Controls.Add(this.tabPageRetRecv);
            this.tabControlSubDevs.Controls.Add(this.tabPageTrans);
            this.tabControlSubDevs.Controls.Add(this.tabPageOpSwitcher);
            this.tabControlSubDevs.Controls.Add(this.tabPageRfSwitcher);
            this.tabControlSubDevs.Controls.Add(this.tabPageEDFA);
            this.tabControlSubDevs.Controls.Add(this.tabPagePreAmp);
            this.tabControlSubDevs.Controls.Add(this.tabPageProReRcv);
            this.tabControlSubDevs.Controls.Add(this.tabPage5);
            this.tabControlSubDevs.Controls.Add(this.tabPage6);
            this.tabControlSubDevs.Controls.Add(this.tabPageNULL);
            this.tabControlSubDevs.Location = new System.Drawing.Point(3, 35);
            this.tabControlSubDevs.Multiline = true;
            this.tabControlSubDevs.Name = "tabControlSubDevs";
            this.tabControlSubDevs.SelectedIndex = 0;
            this.tabControlSubDevs.Size = new System.Drawing.Size(1024, 554);
            this.tabControlSubDevs.TabIndex = 0;
            this.tabControlSubDevs.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlSubDevs_Selecting);
            // 
            // tabPageRecv
            // 
            this.tabPageRecv.Controls.Add(this.groupBoxRece);
            this.tabPageRecv.Location = new System.Drawing.Point(4, 55);
            this.tabPageRecv.Name = "tabPageRecv";
            this.tabPageRecv.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRecv.Size = new System.Drawing.Size(1016, 495);
            this.tabPageRecv.TabIndex = 0;
            this.tabPageRecv.Text = "光接收机";
            this.tabPageRecv.UseVisualStyleBackColor = true;
            // 
            // groupBoxRece
            // 
            this.groupBoxRece.Controls.Add(this.textBox1AGC);
            this.groupBoxRece.Controls.Add(this.textBox1ATT);
            this.groupBoxRece.Controls.Add(this.labelReceAGCenPower);
            this.groupBoxRece.Controls.Add(this.labelReceATT);
            this.groupBoxRece.Controls.Add(this.textBox1CPUTep);
            this.groupBoxRece.Controls.Add(this.labelReceCPUtemp);
            this.groupBoxRece.Controls.Add(this.textBox1Rpower);
            this.groupBoxRece.Controls.Add(this.labelReceInpower);
            this.groupBoxRece.Controls.Add(this.textBox1Appver);
            this.groupBoxRece.Controls.Add(this.labelReceSFversion);
            this.groupBoxRece.Controls.Add(this.textBox1Totaltime);
            this.groupBoxRece.Controls.Add(this.labelReceTotalTime);
            this.groupBoxRece.Controls.Add(this.textBox1Channel);
            this.groupBoxRece.Controls.Add(this.labelReceChanelNum);
            this.groupBoxRece.Controls.Add(this.textBox1EQ);
            this.groupBoxRece.Controls.Add(this.labelReceEQ);
            this.groupBoxRece.Controls.Add(this.textBox1RFdb);
            this.groupBoxRece.Controls.Add(this.labelReceInLevel);
            this.groupBoxRece.Location = new System.Drawing.Point(22, 12);
            this.groupBoxRece.Name = "groupBoxRece";
            this.groupBoxRece.Size = new System.Drawing.Size(608, 259);
            this.groupBoxRece.TabIndex = 64;
            this.groupBoxRece.TabStop = false;
            // 
            // textBox1AGC
            // 
            this.textBox1AGC.BackColor = System.Drawing.Color.White;
            this.textBox1AGC.Location = new System.Drawing.Point(479, 66);
            this.textBox1AGC.Name = "textBox1AGC";
            this.textBox1AGC.ReadOnly = true;
            this.textBox1AGC.Size = new System.Drawing.Size(111, 25);
            this.textBox1AGC.TabIndex = 80;
            this.textBox1AGC.DoubleClick += new System.EventHandler(this.textBox1AGC_DoubleClick);
            // 
            // textBox1ATT
            // 
            this.textBox1ATT.BackColor = System.Drawing.Color.White;
            this.textBox1ATT.Location = new System.Drawing.Point(248, 74);
            this.textBox1ATT.Name = "textBox1ATT";
            this.textBox1ATT.ReadOnly = true;
            this.textBox1ATT.Size = new System.Drawing.Size(111, 25);
            this.textBox1ATT.TabIndex = 83;
            this.textBox1ATT.DoubleClick += new System.EventHandler(this.textBox1ATT_DoubleClick);
            // 
            // labelReceAGCenPower
            // 
            this.labelReceAGCenPower.AutoSize = true;
            this.labelReceAGCenPower.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReceAGCenPower.Location = new System.Drawing.Point(476, 34);
            this.labelReceAGCenPower.Name = "labelReceAGCenPower";
            this.labelReceAGCenPower.Size = new System.Drawing.Size(106, 15);
            this.labelReceAGCenPower.TabIndex = 66;
            this.labelReceAGCenPower.Text = "AGC起控光功率";
            // 
            // labelReceATT
            // 
            this.labelReceATT.AutoSize = true;
            this.labelReceATT.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReceATT.Location = new System.Drawing.Point(42, 79);
            this.labelReceATT.Name = "labelReceATT";
            this.labelReceATT.Size = new System.Drawing.Size(31, 15);
            this.labelReceATT.TabIndex = 82;
            this.labelReceATT.Text = "ATT";
            // 
            // textBox1CPUTep
            // 
            this.textBox1CPUTep.BackColor = System.Drawing.Color.White;
            this.textBox1CPUTep.Location = new System.Drawing.Point(248, 173);
            this.textBox1CPUTep.Name = "textBox1CPUTep";
            this.textBox1CPUTep.ReadOnly = true;
            this.textBox1CPUTep.Size = new System.Drawing.Size(111, 25);
            this.textBox1CPUTep.TabIndex = 81;
            // 
            // labelReceCPUtemp
            // 
            this.labelReceCPUtemp.AutoSize = true;
            this.labelReceCPUtemp.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReceCPUtemp.Location = new System.Drawing.Point(42, 178);
            this.labelReceCPUtemp.Name = "labelReceCPUtemp";
            this.labelReceCPUtemp.Size = new System.Drawing.Size(37, 15);
            this.labelReceCPUtemp.TabIndex = 80;
            this.labelReceCPUtemp.Text = "温度";
            // 
            // textBox1Rpower
            // 
            this.textBox1Rpower.BackColor = System.Drawing.Color.White;
            this.textBox1Rpower.Location = new System.Drawing.Point(248, 24);
            this.textBox1Rpower.Name = "textBox1Rpower";
            this.textBox1Rpower.ReadOnly = true;
            this.textBox1Rpower.Size = new System.Drawing.Size(111, 25);
            this.textBox1Rpower.TabIndex = 79;
            // 
            // labelReceInpower
            // 
            this.labelReceInpower.AutoSize = true;
            this.labelReceInpower.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReceInpower.Location = new System.Drawing.Point(42, 29);
            this.labelReceInpower.Name = "labelReceInpower";
            this.labelReceInpower.Size = new System.Drawing.Size(82, 15);
            this.labelReceInpower.TabIndex = 78;
            this.labelReceInpower.Text = "输入光功率";
            // 
            // textBox1Appver
            // 
            this.textBox1Appver.BackColor = System.Drawing.Color.White;
            this.textBox1Appver.Location = new System.Drawing.Point(248, 223);
            this.textBox1Appver.Name = "textBox1Appver";
            this.textBox1Appver.ReadOnly = true;
            this.textBox1Appver.Size = new System.Drawing.Size(111, 25);
            this.textBox1Appver.TabIndex = 77;
            // 
            // labelReceSFversion
            // 
            this.labelReceSFversion.AutoSize = true;
            this.labelReceSFversion.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReceSFversion.Location = new System.Drawing.Point(42, 228);
            this.labelReceSFversion.Name = "labelReceSFversion";
            this.labelReceSFversion.Size = new System.Drawing.Size(67, 15);
            this.labelReceSFversion.TabIndex = 76;
            this.labelReceSFversion.Text = "程序版本";
            // 
            // textBox1Totaltime
            // 
            this.textBox1Totaltime.BackColor = System.Drawing.Color.White;
            this.textBox1Totaltime.Location = new System.Drawing.Point(248, 198);
            this.textBox1Totaltime.Name = "textBox1Totaltime";
            this.textBox1Totaltime.ReadOnly = true;
            this.textBox1Totaltime.Size = new System.Drawing.Size(111, 25);
            this.textBox1Totaltime.TabIndex = 75;
            // 
            // labelReceTotalTime
            // 
            this.labelReceTotalTime.AutoSize = true;
            this.labelReceTotalTime.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReceTotalTime.Location = new System.Drawing.Point(42, 203);
            this.labelReceTotalTime.Name = "labelReceTotalTime";
            this.labelReceTotalTime.Size = new System.Drawing.Size(67, 15);
            this.labelReceTotalTime.TabIndex = 74;
            this.labelReceTotalTime.Text = "工作时间";
            // 
            // textBox1Channel
            // 
            this.textBox1Channel.BackColor = System.Drawing.Color.White;
            this.textBox1Channel.Location = new System.Drawing.Point(248, 124);
            this.textBox1Channel.Name = "textBox1Channel";
            this.textBox1Channel.ReadOnly = true;
            this.textBox1Channel.Size = new System.Drawing.Size(111, 25);
            this.textBox1Channel.TabIndex = 73;
            this.textBox1Channel.DoubleClick += new System.EventHandler(this.textBox1Channel_DoubleClick);
            // 
            // labelReceChanelNum
            // 
            this.labelReceChanelNum.AutoSize = true;
            this.labelReceChanelNum.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReceChanelNum.Location = new System.Drawing.Point(42, 129);
            this.labelReceChanelNum.Name = "labelReceChanelNum";
            this.labelReceChanelNum.Size = new System.Drawing.Size(52, 15);
            this.labelReceChanelNum.TabIndex = 72;
            this.labelReceChanelNum.Text = "频道数";
            // 
            // textBox1EQ
            // 
            this.textBox1EQ.BackColor = System.Drawing.Color.White;
            this.textBox1EQ.Location = new System.Drawing.Point(248, 99);
            this.textBox1EQ.Name = "textBox1EQ";
            this.textBox1EQ.ReadOnly = true;
            this.textBox1EQ.Size = new System.Drawing.Size(111, 25);
            this.textBox1EQ.TabIndex = 71;
            this.textBox1EQ.DoubleClick += new System.EventHandler(this.textBox1EQ_DoubleClick);
            // 
            // labelReceEQ
            // 
            this.labelReceEQ.AutoSize = true;
            this.labelReceEQ.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReceEQ.Location = new System.Drawing.Point(42, 104);
            this.labelReceEQ.Name = "labelReceEQ";
            this.labelReceEQ.Size = new System.Drawing.Size(23, 15);
            this.labelReceEQ.TabIndex = 70;
            this.labelReceEQ.Text = "EQ";
            // 
            // textBox1RFdb
            // 
            this.textBox1RFdb.BackColor = System.Drawing.Color.White;
            this.textBox1RFdb.Location = new System.Drawing.Point(248, 49);
            this.textBox1RFdb.Name = "textBox1RFdb";
            this.textBox1RFdb.ReadOnly = true;
            this.textBox1RFdb.Size = new System.Drawing.Size(111, 25);
            this.textBox1RFdb.TabIndex = 65;
            // 
            // labelReceInLevel
            // 
            this.labelReceInLevel.AutoSize = true;
            this.labelReceInLevel.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReceInLevel.Location = new System.Drawing.Point(42, 55);
            this.labelReceInLevel.Name = "labelReceInLevel";
            this.labelReceInLevel.Size = new System.Drawing.Size(67, 15);
            this.labelReceInLevel.TabIndex = 64;
            this.labelReceInLevel.Text = "输出电平";
            // 
            // tabPageRetRecv
            // 
            this.tabPageRetRecv.Controls.Add(this.groupBoxRTRece2);
            this.tabPageRetRecv.Controls.Add(this.groupBoxRTRece3);
            this.tabPageRetRecv.Controls.Add(this.groupBoxRTRece1);
            this.tabPageRetRecv.Controls.Add(this.labelDLU);
            this.tabPageRetRecv.Controls.Add(this.labelCLU);
            this.tabPageRetRecv.Controls.Add(this.labelBLU);
            this.tabPageRetRecv.Controls.Add(this.labelALU);
            this.tabPageRetRecv.Location = new System.Drawing.Point(4, 55);
            this.tabPageRetRecv.Name = "tabPageRetRecv";
            this.tabPageRetRecv.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRetRecv.Size = new System.Drawing.Size(1016, 495);
            this.tabPageRetRecv.TabIndex = 1;
            this.tabPageRetRecv.Text = "反向光接收机";
            this.tabPageRetRecv.UseVisualStyleBackColor = true;
            // 
            // groupBoxRTRece2
            // 
            this.groupBoxRTRece2.Controls.Add(this.textBoxAGC4);
            this.groupBoxRTRece2.Controls.Add(this.textBoxAGC3);
            this.groupBoxRTRece2.Controls.Add(this.label90);
            this.groupBoxRTRece2.Controls.Add(this.textBox2RpowerD);
            this.groupBoxRTRece2.Controls.Add(this.textBox2MGCD);
            this.groupBoxRTRece2.Controls.Add(this.textBox2RFdbD);
            this.groupBoxRTRece2.Controls.Add(this.textBox2RpowerC);
            this.groupBoxRTRece2.Controls.Add(this.label86);
            this.groupBoxRTRece2.Controls.Add(this.textBox2MGCC);
            this.groupBoxRTRece2.Controls.Add(this.label87);
            this.groupBoxRTRece2.Controls.Add(this.textBox2RFdbC);
            this.groupBoxRTRece2.Controls.Add(this.label88);
            this.groupBoxRTRece2.Location = new System.Drawing.Point(442, 48);
            this.groupBoxRTRece2.Name = "groupBoxRTRece2";
            this.groupBoxRTRece2.Size = new System.Drawing.Size(385, 191);
            this.groupBoxRTRece2.TabIndex = 54;
            this.groupBoxRTRece2.TabStop = false;
            // 
            // textBoxAGC4
            // 
            this.textBoxAGC4.BackColor = System.Drawing.Color.White;
            this.textBoxAGC4.Location = new System.Drawing.Point(241, 132);
            this.textBoxAGC4.Name = "textBoxAGC4";
            this.textBoxAGC4.ReadOnly = true;
            this.textBoxAGC4.Size = new System.Drawing.Size(84, 25);
            this.textBoxAGC4.TabIndex = 60;
            this.textBoxAGC4.DoubleClick += new System.EventHandler(this.textBoxAGC2_DoubleClick);
            // 
            // textBoxAGC3
            // 
            this.textBoxAGC3.BackColor = System.Drawing.Color.White;
            this.textBoxAGC3.Location = new System.Drawing.Point(124, 132);
            this.textBoxAGC3.Name = "textBoxAGC3";
            this.textBoxAGC3.ReadOnly = true;
            this.textBoxAGC3.Size = new System.Drawing.Size(84, 25);
            this.textBoxAGC3.TabIndex = 59;
            this.textBoxAGC3.DoubleClick += new System.EventHandler(this.textBoxAGC2_DoubleClick);
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label90.Location = new System.Drawing.Point(6, 141);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(61, 15);
            this.label90.TabIndex = 59;
            this.label90.Text = "AGC使能";
            // 
            // textBox2RpowerD
            // 
            this.textBox2RpowerD.BackColor = System.Drawing.Color.White;
            this.textBox2RpowerD.Location = new System.Drawing.Point(241, 21);
            this.textBox2RpowerD.Name = "textBox2RpowerD";
            this.textBox2RpowerD.ReadOnly = true;
            this.textBox2RpowerD.Size = new System.Drawing.Size(84, 25);
            this.textBox2RpowerD.TabIndex = 51;
            // 
            // textBox2MGCD
            // 
            this.textBox2MGCD.BackColor = System.Drawing.Color.White;
            this.textBox2MGCD.Location = new System.Drawing.Point(241, 95);
            this.textBox2MGCD.Name = "textBox2MGCD";
            this.textBox2MGCD.ReadOnly = true;
            this.textBox2MGCD.Size = new System.Drawing.Size(84, 25);
            this.textBox2MGCD.TabIndex = 49;
            this.textBox2MGCD.DoubleClick += new System.EventHandler(this.textBox2MGC_DoubleClick);
            // 
            // textBox2RFdbD
            // 
            this.textBox2RFdbD.BackColor = System.Drawing.Color.White;
            this.textBox2RFdbD.Location = new System.Drawing.Point(241, 58);
            this.textBox2RFdbD.Name = "textBox2RFdbD";
            this.textBox2RFdbD.ReadOnly = true;
            this.textBox2RFdbD.Size = new System.Drawing.Size(84, 25);
            this.textBox2RFdbD.TabIndex = 48;
            // 
            // textBox2RpowerC
            // 
            this.textBox2RpowerC.BackColor = System.Drawing.Color.White;
            this.textBox2RpowerC.Location = new System.Drawing.Point(124, 21);
            this.textBox2RpowerC.Name = "textBox2RpowerC";
            this.textBox2RpowerC.ReadOnly = true;
            this.textBox2RpowerC.Size = new System.Drawing.Size(84, 25);
            this.textBox2RpowerC.TabIndex = 47;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label86.Location = new System.Drawing.Point(6, 24);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(82, 15);
            this.label86.TabIndex = 46;
            this.label86.Text = "输入光功率";
            // 
            // textBox2MGCC
            // 
            this.textBox2MGCC.BackColor = System.Drawing.Color.White;
            this.textBox2MGCC.Location = new System.Drawing.Point(124, 95);
            this.textBox2MGCC.Name = "textBox2MGCC";
            this.textBox2MGCC.ReadOnly = true;
            this.textBox2MGCC.Size = new System.Drawing.Size(84, 25);
            this.textBox2MGCC.TabIndex = 35;
            this.textBox2MGCC.DoubleClick += new System.EventHandler(this.textBox2MGC_DoubleClick);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label87.Location = new System.Drawing.Point(6, 102);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(76, 15);
            this.label87.TabIndex = 34;
            this.label87.Text = "MGC衰减量";
            // 
            // textBox2RFdbC
            // 
            this.textBox2RFdbC.BackColor = System.Drawing.Color.White;
            this.textBox2RFdbC.Location = new System.Drawing.Point(124, 58);
            this.textBox2RFdbC.Name = "textBox2RFdbC";
            this.textBox2RFdbC.ReadOnly = true;
            this.textBox2RFdbC.Size = new System.Drawing.Size(84, 25);
            this.textBox2RFdbC.TabIndex = 33;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label88.Location = new System.Drawing.Point(6, 61);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(67, 15);
            this.label88.TabIndex = 32;
            this.label88.Text = "输出电平";
            // 
            // groupBoxRTRece3
            // 
            this.groupBoxRTRece3.Controls.Add(this.textBox2CPUTep);
            this.groupBoxRTRece3.Controls.Add(this.label32);
            this.groupBoxRTRece3.Controls.Add(this.textBox2Channel);
            this.groupBoxRTRece3.Controls.Add(this.label30);
            this.groupBoxRTRece3.Controls.Add(this.textBox2Total);
            this.groupBoxRTRece3.Controls.Add(this.label31);
            this.groupBoxRTRece3.Location = new System.Drawing.Point(19, 264);
            this.groupBoxRTRece3.Name = "groupBoxRTRece3";
            this.groupBoxRTRece3.Size = new System.Drawing.Size(631, 91);
            this.groupBoxRTRece3.TabIndex = 54;
            this.groupBoxRTRece3.TabStop = false;
            // 
            // textBox2CPUTep
            // 
            this.textBox2CPUTep.BackColor = System.Drawing.Color.White;
            this.textBox2CPUTep.Location = new System.Drawing.Point(9, 47);
            this.textBox2CPUTep.Name = "textBox2CPUTep";
            this.textBox2CPUTep.ReadOnly = true;
            this.textBox2CPUTep.Size = new System.Drawing.Size(111, 25);
            this.textBox2CPUTep.TabIndex = 59;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.Location = new System.Drawing.Point(6, 25);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(37, 15);
            this.label32.TabIndex = 58;
            this.label32.Text = "温度";
            // 
            // textBox2Channel
            // 
            this.textBox2Channel.BackColor = System.Drawing.Color.White;
            this.textBox2Channel.Location = new System.Drawing.Point(384, 47);
            this.textBox2Channel.Name = "textBox2Channel";
            this.textBox2Channel.ReadOnly = true;
            this.textBox2Channel.Size = new System.Drawing.Size(111, 25);
            this.textBox2Channel.TabIndex = 57;
            this.textBox2Channel.DoubleClick += new System.EventHandler(this.textBox2Channel_DoubleClick);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.Location = new System.Drawing.Point(381, 25);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(52, 15);
            this.label30.TabIndex = 56;
            this.label30.Text = "频道数";
            // 
            // textBox2Total
            // 
            this.textBox2Total.BackColor = System.Drawing.Color.White;
            this.textBox2Total.Location = new System.Drawing.Point(197, 47);
            this.textBox2Total.Name = "textBox2Total";
            this.textBox2Total.ReadOnly = true;
            this.textBox2Total.Size = new System.Drawing.Size(111, 25);
            this.textBox2Total.TabIndex = 55;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.Location = new System.Drawing.Point(194, 25);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(67, 15);
            this.label31.TabIndex = 54;
            this.label31.Text = "工作时间";
            // 
            // groupBoxRTRece1
            // 
            this.groupBoxRTRece1.Controls.Add(this.textBoxAGC2);
            this.groupBoxRTRece1.Controls.Add(this.textBoxAGC1);
            this.groupBoxRTRece1.Controls.Add(this.label89);
            this.groupBoxRTRece1.Controls.Add(this.textBox2RpowerB);
            this.groupBoxRTRece1.Controls.Add(this.textBox2MGCB);
            this.groupBoxRTRece1.Controls.Add(this.textBox2RFdbB);
            this.groupBoxRTRece1.Controls.Add(this.textBox2RpowerA);
            this.groupBoxRTRece1.Controls.Add(this.label35);
            this.groupBoxRTRece1.Controls.Add(this.textBox2MGCA);
            this.groupBoxRTRece1.Controls.Add(this.label37);
            this.groupBoxRTRece1.Controls.Add(this.textBox2RFdbA);
            this.groupBoxRTRece1.Controls.Add(this.label38);
            this.groupBoxRTRece1.Location = new System.Drawing.Point(19, 42);
            this.groupBoxRTRece1.Name = "groupBoxRTRece1";
            this.groupBoxRTRece1.Size = new System.Drawing.Size(400, 197);
            this.groupBoxRTRece1.TabIndex = 53;
            this.groupBoxRTRece1.TabStop = false;
            // 
            // textBoxAGC2
            // 
            this.textBoxAGC2.BackColor = System.Drawing.Color.White;
            this.textBoxAGC2.Location = new System.Drawing.Point(265, 138);
            this.textBoxAGC2.Name = "textBoxAGC2";
            this.textBoxAGC2.ReadOnly = true;
            this.textBoxAGC2.Size = new System.Drawing.Size(84, 25);
            this.textBoxAGC2.TabIndex = 58;
            this.textBoxAGC2.DoubleClick += new System.EventHandler(this.textBoxAGC2_DoubleClick);
            // 
            // textBoxAGC1
            // 
            this.textBoxAGC1.BackColor = System.Drawing.Color.White;
            this.textBoxAGC1.Location = new System.Drawing.Point(148, 138);
            this.textBoxAGC1.Name = "textBoxAGC1";
            this.textBoxAGC1.ReadOnly = true;
            this.textBoxAGC1.Size = new System.Drawing.Size(84, 25);
            this.textBoxAGC1.TabIndex = 57;
            this.textBoxAGC1.DoubleClick += new System.EventHandler(this.textBoxAGC2_DoubleClick);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label89.Location = new System.Drawing.Point(30, 147);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(61, 15);
            this.label89.TabIndex = 56;
            this.label89.Text = "AGC使能";
            // 
            // textBox2RpowerB
            // 
            this.textBox2RpowerB.BackColor = System.Drawing.Color.White;
            this.textBox2RpowerB.Location = new System.Drawing.Point(265, 27);
            this.textBox2RpowerB.Name = "textBox2RpowerB";
            this.textBox2RpowerB.ReadOnly = true;
            this.textBox2RpowerB.Size = new System.Drawing.Size(84, 25);
            this.textBox2RpowerB.TabIndex = 51;
            // 
            // textBox2MGCB
            // 
            this.textBox2MGCB.BackColor = System.Drawing.Color.White;
            this.textBox2MGCB.Location = new System.Drawing.Point(265, 101);
            this.textBox2MGCB.Name = "textBox2MGCB";
            this.textBox2MGCB.ReadOnly = true;
            this.textBox2MGCB.Size = new System.Drawing.Size(84, 25);
            this.textBox2MGCB.TabIndex = 49;
            this.textBox2MGCB.DoubleClick += new System.EventHandler(this.textBox2MGC_DoubleClick);
            // 
            // textBox2RFdbB
            // 
            this.textBox2RFdbB.BackColor = System.Drawing.Color.White;
            this.textBox2RFdbB.Location = new System.Drawing.Point(265, 64);
            this.textBox2RFdbB.Name = "textBox2RFdbB";
            this.textBox2RFdbB.ReadOnly = true;
            this.textBox2RFdbB.Size = new System.Drawing.Size(84, 25);
            this.textBox2RFdbB.TabIndex = 48;
            // 
            // textBox2RpowerA
            // 
            this.textBox2RpowerA.BackColor = System.Drawing.Color.White;
            this.textBox2RpowerA.Location = new System.Drawing.Point(148, 27);
            this.textBox2RpowerA.Name = "textBox2RpowerA";
            this.textBox2RpowerA.ReadOnly = true;
            this.textBox2RpowerA.Size = new System.Drawing.Size(84, 25);
            this.textBox2RpowerA.TabIndex = 47;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label35.Location = new System.Drawing.Point(25, 30);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(82, 15);
            this.label35.TabIndex = 46;
            this.label35.Text = "输入光功率";
            // 
            // textBox2MGCA
            // 
            this.textBox2MGCA.BackColor = System.Drawing.Color.White;
            this.textBox2MGCA.Location = new System.Drawing.Point(148, 101);
            this.textBox2MGCA.Name = "textBox2MGCA";
            this.textBox2MGCA.ReadOnly = true;
            this.textBox2MGCA.Size = new System.Drawing.Size(84, 25);
            this.textBox2MGCA.TabIndex = 35;
            this.textBox2MGCA.DoubleClick += new System.EventHandler(this.textBox2MGC_DoubleClick);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.Location = new System.Drawing.Point(30, 108);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(76, 15);
            this.label37.TabIndex = 34;
            this.label37.Text = "MGC衰减量";
            // 
            // textBox2RFdbA
            // 
            this.textBox2RFdbA.BackColor = System.Drawing.Color.White;
            this.textBox2RFdbA.Location = new System.Drawing.Point(148, 64);
            this.textBox2RFdbA.Name = "textBox2RFdbA";
            this.textBox2RFdbA.ReadOnly = true;
            this.textBox2RFdbA.Size = new System.Drawing.Size(84, 25);
            this.textBox2RFdbA.TabIndex = 33;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label38.Location = new System.Drawing.Point(25, 67);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(67, 15);
            this.label38.TabIndex = 32;
            this.label38.Text = "输出电平";
            // 
            // labelDLU
            // 
            this.labelDLU.AutoSize = true;
            this.labelDLU.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelDLU.Location = new System.Drawing.Point(685, 12);
            this.labelDLU.Name = "labelDLU";
            this.labelDLU.Size = new System.Drawing.Size(30, 15);
            this.labelDLU.TabIndex = 54;
            this.labelDLU.Text = "D路";
            this.labelDLU.Click += new System.EventHandler(this.labelALU_Click);
            // 
            // labelCLU
            // 
            this.labelCLU.AutoSize = true;
            this.labelCLU.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCLU.Location = new System.Drawing.Point(568, 12);
            this.labelCLU.Name = "labelCLU";
            this.labelCLU.Size = new System.Drawing.Size(30, 15);
            this.labelCLU.TabIndex = 55;
            this.labelCLU.Text = "C路";
            this.labelCLU.Click += new System.EventHandler(this.labelALU_Click);
            // 
            // labelBLU
            // 
            this.labelBLU.AutoSize = true;
            this.labelBLU.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelBLU.Location = new System.Drawing.Point(281, 12);
            this.labelBLU.Name = "labelBLU";
            this.labelBLU.Size = new System.Drawing.Size(30, 15);
            this.labelBLU.TabIndex = 53;
            this.labelBLU.Text = "B路";
            this.labelBLU.Click += new System.EventHandler(this.labelALU_Click);
            // 
            // labelALU
            // 
            this.labelALU.AutoSize = true;
            this.labelALU.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelALU.Location = new System.Drawing.Point(164, 12);
            this.labelALU.Name = "labelALU";
            this.labelALU.Size = new System.Drawing.Size(30, 15);
            this.labelALU.TabIndex = 52;
            this.labelALU.Text = "A路";
            this.labelALU.Click += new System.EventHandler(this.labelALU_Click);
        }
        #endregion
    }
}
