using System;
using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.common;

namespace VDevs.Model
{
    /// <summary>
    /// Asks for one line of text: the title in the caption, the prompt above the box, the box
    /// filled from value.InputString. OK stores the text in value.InputString and sets
    /// value.IsValid; cancel leaves IsValid false.
    /// </summary>
    public class CDialogInputString : Form
    {
        public class CInputStringValue
        {
            public string InputString;
            public bool IsValid;

            public CInputStringValue(string s)
            {
                InputString = s;
            }
        }

        private readonly CInputStringValue value;
        private readonly TextBox textBoxInput = new TextBox();

        public CDialogInputString(string title, string prompt, CInputStringValue value)
        {
            this.value = value;
            value.IsValid = false;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 105);
            Label labelPrompt = new Label();
            labelPrompt.SetBounds(12, 10, 336, 20);
            labelPrompt.Text = prompt;
            textBoxInput.SetBounds(12, 36, 336, 22);
            textBoxInput.Text = value.InputString;
            Button buttonOK = new Button();
            buttonOK.SetBounds(188, 70, 75, 25);
            buttonOK.Text = ClsLanguageExmp.viewGet("确定");
            buttonOK.Click += buttonOK_Click;
            Button buttonCancel = new Button();
            buttonCancel.SetBounds(273, 70, 75, 25);
            buttonCancel.Text = ClsLanguageExmp.viewGet("取消");
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { labelPrompt, textBoxInput, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            value.InputString = textBoxInput.Text.Trim();
            value.IsValid = true;
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// The value of the input dialog under the name the 016 tree uses.
    /// </summary>
    public class InpValue : CDialogInputString.CInputStringValue
    {
        public InpValue(string s)
            : base(s)
        {
        }
    }
}
