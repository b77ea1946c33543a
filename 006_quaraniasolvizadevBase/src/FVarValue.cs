using System;
using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.common;

namespace quarania.solviza.devBase
{
    /// <summary>
    /// Asks for one value. The box's rString1, if set, is shown above the text box (a title or the
    /// allowed range); the text entered comes back trimmed in rString, and isOked is 1 after OK, 0
    /// after cancel. OK is disabled without the right to set parameters.
    /// </summary>
    public class FVarValue : Form
    {
        public static int isOked;
        private readonly IntBackInfo box;
        private readonly Label labelHint = new Label();
        private readonly TextBox textBoxValue = new TextBox();
        private readonly Button buttonOK = new Button();
        private readonly Button buttonCancel = new Button();

        public FVarValue(IntBackInfo box, string value, bool isAdmin)
        {
            isOked = 0;
            this.box = box;
            Text = ClsLanguageExmp.viewGet("设置");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 105);
            labelHint.SetBounds(12, 10, 276, 20);
            labelHint.Text = box.rString1;
            textBoxValue.SetBounds(12, 36, 276, 22);
            textBoxValue.Text = value;
            buttonOK.SetBounds(128, 70, 75, 25);
            buttonOK.Text = ClsLanguageExmp.viewGet("确定");
            buttonOK.Enabled = isAdmin;
            buttonOK.Click += buttonOK_Click;
            buttonCancel.SetBounds(213, 70, 75, 25);
            buttonCancel.Text = ClsLanguageExmp.viewGet("取消");
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { labelHint, textBoxValue, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// Limits the text to maxLen characters (port names).
        /// </summary>
        public FVarValue(IntBackInfo box, string value, bool isAdmin, int maxLen)
            : this(box, value, isAdmin)
        {
            textBoxValue.MaxLength = maxLen;
        }

        /// <summary>
        /// Without a rights check, with the prompt given here (the chassis tools ask for the device IP).
        /// </summary>
        public FVarValue(IntBackInfo box, string title, string value)
            : this(box, value, true)
        {
            labelHint.Text = title;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            box.rString = textBoxValue.Text.Trim();
            isOked = 1;
            DialogResult = DialogResult.OK;
        }
    }
}
