namespace TelvoLio.ManControls
{
    /// <summary>
    /// The run mode of the manufacturing screens. It starts as User; in Admin mode the drop-downs
    /// keep text that is not in their lists.
    /// </summary>
    public static class Program
    {
        public static ErrorHandler.ProgramRunModeEnum ProgramRunMode { get; set; } = ErrorHandler.ProgramRunModeEnum.User;
    }
}
