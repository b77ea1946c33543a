// Licence stand-in: the registration page (sysRegg) is not in the tree. It shows the
// registration state and the check code; text typed over the code is handed back in bk.rString,
// which 014 CMenuMain writes to LICENSE. bll.rigist.RegistEngine reads no LICENSE and stays
// unregistered.
using System.Windows.Forms;
using quarania.solviza.common;

namespace sysRegg
{
    public class RegInfor : UserControl
    {
        public RegInfor(IntBackInfo bk, bool registered)
        {
            Label labelState = new Label();
            labelState.Dock = DockStyle.Top;
            labelState.Text = registered ? (ClsLanguageExmp.isEn ? "Registered" : "已注册") : (ClsLanguageExmp.isEn ? "Unregistered" : "未注册");
            TextBox textBoxCode = new TextBox();
            textBoxCode.Dock = DockStyle.Top;
            textBoxCode.Text = bk.rString;
            textBoxCode.TextChanged += delegate { bk.rString = textBoxCode.Text; };
            Controls.Add(textBoxCode);
            Controls.Add(labelState);
        }
    }
}
