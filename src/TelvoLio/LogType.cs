namespace TelvoLio
{
    /// <summary>
    /// Kind of a log entry.
    /// </summary>
    public enum LogType
    {
        System = 0,
        Error = 1,
        ERROR = Error
    }
}
