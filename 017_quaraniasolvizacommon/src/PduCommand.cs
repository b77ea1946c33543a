namespace quarania.solviza.common
{
    /// <summary>
    /// One heart-beat command that a PDU server hands back from PduHeatBeat(); the servers
    /// here return empty queues of them.
    /// </summary>
    public class PduCommand
    {
    }
}
