namespace quarania.solviza.common
{
    /// <summary>
    /// Tab indexes of a device window: frequency response, alarm and controller pages.
    /// </summary>
    public class DeviceWindowSignal
    {
        public enum signalIndex
        {
            SignalfreqResp,
            SignalAlarm,
            SignalController
        }
    }
}
