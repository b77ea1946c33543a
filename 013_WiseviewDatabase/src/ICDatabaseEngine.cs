namespace WiseviewDatabase
{
    /// <summary>
    /// The device and group store that CDatabaseEngineMYSQL serves; no caller reaches it through this interface.
    /// </summary>
    public interface ICDatabaseEngine
    {
    }
}
