using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using quarania.solviza.common;

namespace trapPrcss
{
    /// <summary>
    /// Trap forwarding settings of a TrapTransmitEngine: the address traps are forwarded to, the
    /// version and whether forwarding is on (children [0], [1] and [3] of hconfig.xml, as the
    /// engine's constructor reads them). When the form holding this page closes with OK, they
    /// are written to hconfig.xml and given to the engine, which reads them at each forward.
    /// </summary>
    public class Ftraptrans : UserControl
    {
        private readonly TrapTransmitEngine engine;
        private readonly TextBox textBoxIP = new TextBox();
        private readonly ComboBox comboVersion = new ComboBox();
        private readonly CheckBox checkEnable = new CheckBox();

        public Ftraptrans(TrapTransmitEngine engine)
        {
            this.engine = engine;
            Text = ClsLanguageExmp.isEn ? "Trap forwarding" : "告警转发";
            Size = new Size(360, 120);
            Label labelIP = new Label();
            labelIP.Text = ClsLanguageExmp.isEn ? "Forward to" : "转发地址";
            labelIP.SetBounds(12, 15, 90, 20);
            textBoxIP.Name = "textBoxIP";
            textBoxIP.SetBounds(108, 12, 160, 22);
            textBoxIP.Text = engine.transmitIP;
            Label labelVersion = new Label();
            labelVersion.Text = ClsLanguageExmp.formGet("版本");
            labelVersion.SetBounds(12, 45, 90, 20);
            comboVersion.Name = "comboVersion";
            comboVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            comboVersion.SetBounds(108, 42, 160, 22);
            // The index is what is written: 1 is v2c, 0 is v1.
            comboVersion.Items.AddRange(new object[] { "SNMPv1", "SNMPv2c" });
            comboVersion.SelectedIndex = engine.isV2 ? 1 : 0;
            checkEnable.Name = "checkEnable";
            checkEnable.Text = ClsLanguageExmp.isEn ? "Forward traps" : "启用转发";
            checkEnable.SetBounds(108, 72, 160, 22);
            checkEnable.Checked = engine.isEnable;
            Controls.AddRange(new Control[] { labelIP, textBoxIP, labelVersion, comboVersion, checkEnable });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ParentForm.FormClosed += ParentForm_FormClosed;
        }

        private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (((Form)sender).DialogResult != DialogResult.OK)
                return;
            try
            {
                string fpath = Application.StartupPath + "\\hconfig.xml";
                XmlDocument doc = new XmlDocument();
                doc.Load(fpath);
                XmlNodeList childNodes = doc.SelectSingleNode("msgConectConfig").ChildNodes;
                childNodes[0].InnerText = textBoxIP.Text.Trim();
                childNodes[1].InnerText = comboVersion.SelectedIndex.ToString();
                childNodes[3].InnerText = checkEnable.Checked ? "1" : "0";
                doc.Save(fpath);
                engine.transmitIP = childNodes[0].InnerText;
                engine.isV2 = comboVersion.SelectedIndex == 1;
                engine.isEnable = checkEnable.Checked;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
