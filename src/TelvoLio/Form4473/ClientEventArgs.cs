/*
 * Event data that holds one integer form ID, set in the constructor and only readable afterwards.
 */
using System;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
    public class ClientEventArgs : EventArgs
    {
        private int m_formID;
        //Constructor
        public ClientEventArgs(int id)
        {
            m_formID = id;
        }
        public int FormID
        {
            get { return m_formID; }
        }
    }
}
