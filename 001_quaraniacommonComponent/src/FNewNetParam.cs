using FindNetInfo = quarania.solviza.find.DgBkNetInfo;

namespace quarania.commonComponent
{
    /// <summary>
    /// 001's name for the IP dialog, 019's FNetView. 001's DgBkNetInfo (declared in Program.cs,
    /// so this file is compiled with it into the 001 program) is the same record as 019's: the
    /// dialog edits a copy, which goes back into the caller's record when the dialog closes.
    /// </summary>
    internal class FNewNetParam : quarania.solviza.find.FNetView
    {
        public FNewNetParam(DgBkNetInfo info, bool isEn) : this(info, new FindNetInfo { IP = info.IP, GW = info.GW, SBT = info.SBT }, isEn)
        {
        }

        FNewNetParam(DgBkNetInfo info, FindNetInfo copy, bool isEn) : base(copy, isEn)
        {
            FormClosed += (s, e) =>
            {
                info.IP = copy.IP;
                info.GW = copy.GW;
                info.SBT = copy.SBT;
                info.isResetDevice = copy.isResetDevice;
                info.isAuthSuccess = copy.isAuthSuccess;
            };
        }
    }
}
