using TelvoLio.Controls;

namespace TelvoLio.AssemblyAcquire
{
    /// <summary>
    /// Members the licence box's own code reads that its file did not hold (written from those
    /// reads): the kind of text it takes, its value (the licence number typed), whether the
    /// licence may be given in the short form as well, and the reset that lets CheckFFL run again.
    /// </summary>
    public partial class TextBoxFFLValidator
    {
        /// <summary>The kind of text the box takes (set to plain text when it is laid out).</summary>
        public ControlTypeEnum TextType { get; set; }

        /// <summary>The licence number in the box.</summary>
        public string Value
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>Whether a licence given in the long form is checked as the short form too (off unless set).</summary>
        private bool flexLicensing;

        /// <summary>Lets the next CheckFFL run its check again (CheckFFL returns at once after a successful one).</summary>
        private void ResetTimer()
        {
            _alreadyValidated = false;
        }
    }
}
