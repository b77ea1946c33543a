using quarania.solviza.common;
using quarania.solviza.find;

namespace quarania.commonComponent
{
    /// <summary>
    /// The search window under the name that 001 and the main manager use: it is 019's
    /// FSearchView. Without an argument it takes the language set in ClsLanguageExmp.
    /// </summary>
    public class CDialogSearchDev : FSearchView
    {
        public CDialogSearchDev() : this(ClsLanguageExmp.isEn)
        {
        }

        public CDialogSearchDev(bool isEn) : base(isEn)
        {
        }
    }
}
