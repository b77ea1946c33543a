/*
 * Shows a fixed drop-down list of the caller's items and, on OK, writes the position of the chosen
 * item into the caller's IntBackInfo and raises the static isOked flag; the caller reads both
 * after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.common;

namespace quarania.solviza.devBase
{
    /// <summary>
    /// Offers a list of choices, the selected-th (counted from 1) chosen first. The 0-based index of
    /// the choice comes back in ch1, and isOked is 1 after OK, 0 after cancel. OK is disabled
    /// without the right to set parameters.
    /// </summary>
    public class FVarValueOnOff : Form
    {
        /// <summary>
        /// Static, so every instance shares it: each constructor resets it to 0, so read it after
        /// ShowDialog returns and before another of these dialogs is built.
        /// </summary>
        public static int isOked;
        private readonly IntBackInfo box;
        private readonly ComboBox comboBoxValue = new ComboBox();
        private readonly Button buttonOK = new Button();
        private readonly Button buttonCancel = new Button();

        public FVarValueOnOff(IntBackInfo box, int selected, bool isAdmin, params object[] items)
        {
            isOked = 0;
            this.box = box;
            Text = ClsLanguageExmp.viewGet("设置");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 80);
            comboBoxValue.SetBounds(12, 12, 276, 22);
            comboBoxValue.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxValue.Items.AddRange(items);
            // selected is 1-based: with three items, selected 2 picks index 1; 0 or a value past
            // the item count leaves the list with no choice.
            if (selected >= 1 && selected <= items.Length) comboBoxValue.SelectedIndex = selected - 1;
            buttonOK.SetBounds(128, 45, 75, 25);
            buttonOK.Text = ClsLanguageExmp.viewGet("确定");
            buttonOK.Enabled = isAdmin;
            buttonOK.Click += buttonOK_Click;
            buttonCancel.SetBounds(213, 45, 75, 25);
            buttonCancel.Text = ClsLanguageExmp.viewGet("取消");
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { comboBoxValue, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no choice made, OK leaves the dialog open and box unchanged.
            if (comboBoxValue.SelectedIndex < 0) return;
            box.ch1 = comboBoxValue.SelectedIndex;
            isOked = 1;
            DialogResult = DialogResult.OK;
        }
    }
}
