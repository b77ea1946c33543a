/*
 * Numeric type codes for the module kinds, numbered in order from 0x00 up to unknown at 0x0B.
 */
using quarania.solviza.common;
using System.Windows.Forms;
using quarania.solviza.devBase;
using pduItfc;


namespace fentaRia
{
    public enum wosTypePrevail
    {
        OpticalReceiver = 0x00,
        OpticalTransmitter = 0x01,
        OpticalTransmitterPro = 0x02,
        RFAmp = 0x03,
        powerSupply = 0x04,
        BACKPLANE = 0x05,
        NormalOpticalReceiverduways = 0x06,
        NormalOpticalReceiver = 0x07,
        RFS = 0x08,
        EDFA = 0x09,
        OPSwitch = 0x0A,
        unknown = 0x0B,
    }
}
