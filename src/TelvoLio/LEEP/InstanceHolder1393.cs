using System;
using DevComponents.Editors.DateTimeAdv;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the date picked (dateTimeInputProceed.Value in the readable windows).
    internal static class InstanceHolder1393
    {
        public static DateTime Invoke(DateTimeInput input) => input.Value;
    }
}
