/*
 * Holds one address entry with its distance, percent and an integer selection value, stored as
 * plain get/set properties over private fields with no validation or conversion.
 */
namespace TelvoLio.Dispositions
{
    public partial class Multiple_Address_Model
    {
        private string _Address;
        private string _Distance;
        /// <summary>
        /// Distance and percent are kept as strings, so any parsing or formatting is left to
        /// callers.
        /// </summary>
        private string _Percent;
        private int _Select;

        /// <summary>
        /// Leaves every string null and Select at 0 until a caller assigns them.
        /// </summary>
        public Multiple_Address_Model() { }

        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public string Distance
        {
            get { return _Distance; }
            set { _Distance = value; }
        }

        public string Percent
        {
            get { return _Percent; }
            set { _Percent = value; }
        }

        public int Select
        {
            get { return _Select; }
            set { _Select = value; }
        }
    }
}
