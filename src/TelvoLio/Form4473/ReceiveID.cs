using System;
using System.Windows.Forms;


namespace TelvoLio.Form4473
{
    public class ReceiveID : MarshalByRefObject
    {
        //The event handler signature definition
        public delegate void ClientEventHandler(object sender, ClientEventArgs e);

        //This is the event that any number of clients can subscribe for
        public event ClientEventHandler ClientEvent;

        /// <summary>
        /// Returning null gives the remote object an infinite lease, so it is never collected while
        /// clients hold references.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Raises ClientEvent with the received id, and does nothing when no subscriber is
        /// attached.
        /// </summary>
        public void SetID(int id)
        {
            //'This is how u will fire the event back to the client subscriber
            if (ClientEvent != null)
                ClientEvent(this, new ClientEventArgs(id));
        }
    }
}
