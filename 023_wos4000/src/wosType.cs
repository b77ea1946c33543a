/*
 * Names the WOS device kinds, ending with an unknown value.
 */
namespace wos4000
{
    public enum wosType : int
    {
        OpticalReceiver, OpticalTransmitter, RFAmp, powerSupply,
        BACKPLANE, NormalOpticalReceiver, RFS, EDFA,unknown
    };
}
