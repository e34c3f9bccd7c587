namespace TelvoLio.Inquire
{
    public partial class InquiryDetail
    {
        /// <summary>Shows the record of the given id: sets Id and reloads the form from the database.</summary>
        public void LoadCustomer(int id)
        {
            Id = id;
            RegenForm();
        }
    }
}
