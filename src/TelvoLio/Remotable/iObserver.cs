/*
 * A one-method contract whose implementers receive a form's integer ID through Notify.
 */
using System;

namespace TelvoLio.Remotable
{
    public interface IObserver
    {
        void Notify(int formID);
    }
}
