using System;

namespace App.Shared
{
    internal sealed class ValueChangedEventArgs : EventArgs
    {
    }
}
