namespace TelvoLio.Dispositions
{
    /// <summary>The names under which the manual 4473 window fills and reads the multiple-sale prompt's rows.</summary>
    public partial class Multiple_Address_Model
    {
        /// <summary>The address shown (Address).</summary>
        public string ADDRESS_DESC
        {
            get { return Address; }
            set { Address = value; }
        }

        /// <summary>The business or reason shown beside the address.</summary>
        public string BUSINESS_NAME { get; set; }

        /// <summary>The record the row stands for.</summary>
        public int PERSON_ID { get; set; }

        /// <summary>The row's tick (Select): checked when Select is not 0.</summary>
        public Tick checkBox => new Tick(this);

        public sealed class Tick
        {
            private readonly Multiple_Address_Model row;

            internal Tick(Multiple_Address_Model row)
            {
                this.row = row;
            }

            public bool Checked
            {
                get { return row.Select != 0; }
                set { row.Select = value ? 1 : 0; }
            }
        }
    }
}
