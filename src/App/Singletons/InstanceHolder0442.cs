using System;

namespace App.Singletons
{
    // Helper call: validates the window's focused entry before the record is saved (Form.Validate).
    internal static class InstanceHolder0442
    {
        public static void Call(TelvoLio.Form4473.Manual4473 form) => form.Validate();
    }
}
