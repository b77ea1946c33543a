using System;
using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.common;

namespace VDevs.Model
{
    /// <summary>
    /// About box: the logo, the product name of the brand (as the main window's title picks
    /// it, else the product name of the program) and the version the caller passes, with an OK
    /// button.
    /// </summary>
    public class CFormAboutApp : Form
    {
        /// <summary>
        /// The callers pass false for b; nothing in the tree says what it selects.
        /// </summary>
        public CFormAboutApp(EnumLogoVersion logoVersion, string version, bool b)
        {
            string product;
            switch (logoVersion)
            {
                case EnumLogoVersion.佳讯:
                    product = "Partner Edition Console";
                    break;
                case EnumLogoVersion.艾迪尔:
                    product = "Media Partner Console";
                    break;
                default:
                    product = Application.ProductName;
                    break;
            }
            Text = ClsLanguageExmp.formGet("关于") + " " + product;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 150);
            PictureBox pictureLogo = new PictureBox();
            pictureLogo.SetBounds(12, 12, 96, 96);
            pictureLogo.SizeMode = PictureBoxSizeMode.Zoom;
            pictureLogo.Image = Properties.Resources.AppStartLogo;
            Label labelInfo = new Label();
            labelInfo.SetBounds(120, 12, 288, 96);
            labelInfo.Text = ClsLanguageExmp.formGet("产品名称") + ": " + product + "\n\n"
                + ClsLanguageExmp.formGet("版本") + ": " + version;
            Button buttonOK = new Button();
            buttonOK.SetBounds(333, 115, 75, 25);
            buttonOK.Text = ClsLanguageExmp.formGet("确定");
            buttonOK.DialogResult = DialogResult.OK;
            Controls.AddRange(new Control[] { pictureLogo, labelInfo, buttonOK });
            AcceptButton = CancelButton = buttonOK;
        }
    }
}
