/*
 * Wraps one image as a byte array, null until assigned.
 */
namespace TelvoLio.Models
{
    public class Signature
    {
        public byte[] image { get; set; }
    }
}
