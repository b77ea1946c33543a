using quarania.solviza.common;

namespace VDevs.Model
{
    // The views of the main manager's device types (014 CViewDevGroups.AddDeviceViewObject) that
    // have no layout of their own in the tree: each is the parameter list of CViewDevBase, built
    // with the constructor the manager calls. The arguments (device ID, flags, logo) change
    // nothing in that list.

    public class CViewEDFA : CViewDevBase
    {
        public CViewEDFA(string devId, bool b, EnumLogoVersion logoVersion) : base(true) { }
    }

    public class CViewTransDM : CViewDevBase
    {
        public CViewTransDM(string devId, bool b) : base(true) { }
    }

    public class CViewWos2K : CViewDevBase
    {
        public CViewWos2K() : base(true) { }
    }

    public class CViewOSW : CViewDevBase
    {
        public CViewOSW() : base(true) { }
    }

    public class CViewReOPT : CViewDevBase
    {
        public CViewReOPT() : base(true) { }
    }

    public class CglViewOPTRVForChongqin : CViewDevBase
    {
        public CglViewOPTRVForChongqin() : base(true) { }
    }

    public class CViewWorkstation : CViewDevBase
    {
        public CViewWorkstation() : base(true) { }
    }

    public class CViewWorkstationMin : CViewDevBase
    {
        public CViewWorkstationMin(bool b) : base(true) { }
    }

    public class CViewWorkstationPro : CViewDevBase
    {
        public CViewWorkstationPro() : base(true) { }
    }

    public class CViewTransOld : CViewDevBase
    {
        public CViewTransOld() : base(true) { }
    }

    public class CViewJK1G1 : CViewDevBase
    {
        public CViewJK1G1() : base(true) { }
    }

    public class CViewSolvizaReceJDS : CViewDevBase
    {
        public CViewSolvizaReceJDS() : base(true) { }
    }

    public class CView8604HJ : CViewDevBase
    {
        public CView8604HJ(EnumLogoVersion logoVersion) : base(true) { }
    }

    public class CViewPreAMP : CViewDevBase
    {
        public CViewPreAMP(string devId) : base(true) { }
    }

    public class CViewRFSW : CViewDevBase
    {
        public CViewRFSW(string devId) : base(true) { }
    }

    public class CViewEDFAFly : CViewDevBase
    {
        public CViewEDFAFly() : base(true) { }
    }

    public class CViewSg : CViewDevBase
    {
        public CViewSg() : base(true) { }
    }

    public class CViewReWR1001JS : CViewDevBase
    {
        public CViewReWR1001JS() : base(true) { }
    }

    public class CViewTransEM : CViewDevBase
    {
        public CViewTransEM() : base(true) { }
    }

    public class CViewRTN_WR2004RJ : CViewDevBase
    {
        public CViewRTN_WR2004RJ(EnumLogoVersion logoVersion) : base(true) { }
    }

    public class CViewZBLEDFA : CViewDevBase
    {
        public CViewZBLEDFA() : base(true) { }
    }

    public class FEDFAlytb : CViewDevBase
    {
        public FEDFAlytb() : base(true) { }
    }

    public class WR2G600R6 : CViewDevBase
    {
        public WR2G600R6(string s, bool b) : base(true) { }
    }

    public class WT2G600R6 : CViewDevBase
    {
        public WT2G600R6(string s, bool b) : base(true) { }
    }

    public class CViewWR1202JLED : CViewDevBase
    {
        public CViewWR1202JLED() : base(true) { }
    }
}
