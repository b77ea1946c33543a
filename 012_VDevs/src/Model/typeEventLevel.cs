namespace VDevs.Model
{
    /// <summary>
    /// The alarm level of a group or device node, as its icon shows it (yellow, red).
    /// </summary>
    public enum typeEventLevel
    {
        minor = 1,
        major = 2
    }
}
