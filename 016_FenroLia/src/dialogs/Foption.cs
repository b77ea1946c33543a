using System;
using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.common;

namespace FenroLia
{
    /// <summary>
    /// Options dialog: each page added by addUserctrl sits on a tab of its own; OK and Cancel
    /// close it with DialogResult OK or Cancel (a page saves its settings on OK).
    /// </summary>
    public class Foption : Form
    {
        private readonly TabControl tabControl = new TabControl();

        public Foption()
        {
            Text = ClsLanguageExmp.isEn ? "Option" : "选项";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(420, 220);
            Panel panelButtons = new Panel();
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 40;
            Button buttonOK = new Button();
            buttonOK.Name = "buttonOK";
            buttonOK.SetBounds(248, 8, 75, 25);
            buttonOK.Text = ClsLanguageExmp.viewGet("确定");
            buttonOK.DialogResult = DialogResult.OK;
            Button buttonCancel = new Button();
            buttonCancel.SetBounds(333, 8, 75, 25);
            buttonCancel.Text = ClsLanguageExmp.viewGet("取消");
            buttonCancel.DialogResult = DialogResult.Cancel;
            panelButtons.Controls.AddRange(new Control[] { buttonOK, buttonCancel });
            tabControl.Dock = DockStyle.Fill;
            Controls.Add(tabControl);
            Controls.Add(panelButtons);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// Puts the control on a new tab at the given index, titled with the control's Text.
        /// </summary>
        public void addUserctrl(UserControl c, int index)
        {
            TabPage page = new TabPage(c.Text);
            c.Dock = DockStyle.Fill;
            page.Controls.Add(c);
            tabControl.TabPages.Insert(index, page);
        }
    }
}
