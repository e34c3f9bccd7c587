/*
 * Holds a transferee and form name as two string properties.
 */
namespace TelvoLio.Models
{
    public partial class Form4Return
    {
        public string Transferee { get; set; }
        public string Form_Name { get; set; }
    }

}
