using System;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// The steps that read the saved window layout ("name=number" pairs, as Rectangle writes its bounds) into names and
    /// numbers (written from the main window's load).
    /// </summary>
    public sealed class DelegateCache
    {
        public static readonly DelegateCache Instance = new DelegateCache();

        public readonly Func<string, string[]> SplitByDelimiter = pair => pair.Split('=');

        public readonly Func<string[], string> GetFirstField = fields => fields[0].Trim();

        public readonly Func<string[], int> ParseSecondIntField = fields => int.Parse(fields[1].Trim());
    }
}
