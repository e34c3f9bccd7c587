using System;

namespace App.Shared
{
    internal sealed class ValueRemovedEventArgs : EventArgs
    {
    }
}
