using System;
using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.common;

namespace quarania.solviza.devBase
{
    /// <summary>
    /// Edits the alarm thresholds of a WOS parameter, shown in display units beside its current
    /// value. After OK (isOked 1) the box holds HIHI, HI, LO, LOLO and the dead band in rString to
    /// rString4 and the enable ticks in ch1 (LOLO, bit 0x01), ch2 (LO, 0x02), ch3 (HI, 0x04) and
    /// ch4 (HIHI, 0x08), 1 when ticked. OK is disabled without the right to set parameters.
    /// </summary>
    public class CFVarAlarmForWos4000 : Form
    {
        public static int isOked;
        private readonly IntBackInfo box;
        private readonly TextBox[] textBoxes = new TextBox[5];
        private readonly CheckBox[] checkBoxes = new CheckBox[4];

        /// <param name="withEnable">shows the enable ticks</param>
        public CFVarAlarmForWos4000(IntBackInfo box, string current, string hihi, string hi, string lo, string lolo,
            string deadband, sbyte enable, bool withEnable, bool isAdmin)
        {
            isOked = 0;
            this.box = box;
            Text = ClsLanguageExmp.viewGet("设置");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 225);
            string[] names = { ClsLanguageExmp.viewGet("参数值"), "HIHI", "HI", "LO", "LOLO", "DeadBand" };
            string[] values = { current, hihi, hi, lo, lolo, deadband };
            for (int i = 0; i < names.Length; i++)
            {
                Label label = new Label();
                label.SetBounds(12, 14 + i * 30, 80, 20);
                label.Text = names[i];
                TextBox textBox = new TextBox();
                textBox.SetBounds(95, 12 + i * 30, 100, 22);
                textBox.Text = values[i];
                textBox.ReadOnly = i == 0;
                Controls.Add(label);
                Controls.Add(textBox);
                if (i > 0) textBoxes[i - 1] = textBox;
            }
            // Rows 1 to 4 are HIHI, HI, LO, LOLO: the enable bits in reverse order.
            for (int bit = 0; bit < 4; bit++)
            {
                CheckBox checkBox = new CheckBox();
                checkBox.SetBounds(205, 12 + (4 - bit) * 30, 90, 22);
                checkBox.Text = ClsLanguageExmp.viewGet("使能");
                checkBox.Checked = (enable & (1 << bit)) != 0;
                checkBox.Visible = withEnable;
                Controls.Add(checkBox);
                checkBoxes[bit] = checkBox;
            }
            Button buttonOK = new Button();
            buttonOK.SetBounds(128, 190, 75, 25);
            buttonOK.Text = ClsLanguageExmp.viewGet("确定");
            buttonOK.Enabled = isAdmin;
            buttonOK.Click += buttonOK_Click;
            Button buttonCancel = new Button();
            buttonCancel.SetBounds(213, 190, 75, 25);
            buttonCancel.Text = ClsLanguageExmp.viewGet("取消");
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            box.rString = textBoxes[0].Text.Trim();
            box.rString1 = textBoxes[1].Text.Trim();
            box.rString2 = textBoxes[2].Text.Trim();
            box.rString3 = textBoxes[3].Text.Trim();
            box.rString4 = textBoxes[4].Text.Trim();
            box.ch1 = checkBoxes[0].Checked ? 1 : 0;
            box.ch2 = checkBoxes[1].Checked ? 1 : 0;
            box.ch3 = checkBoxes[2].Checked ? 1 : 0;
            box.ch4 = checkBoxes[3].Checked ? 1 : 0;
            isOked = 1;
            DialogResult = DialogResult.OK;
        }
    }
}
