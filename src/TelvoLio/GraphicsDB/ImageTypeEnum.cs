using System.Security.Cryptography;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace TelvoLio.GraphicsDB
{
    /// <summary>
    /// Kind of a stored image. Numbers follow declaration order, so inserting a member renumbers
    /// the kinds after it.
    /// </summary>
    public enum ImageTypeEnum
    {
        /// <summary>
        /// Value 0, the default when no kind is given.
        /// </summary>
        Normal,
        /// <summary>
        /// This type is used to save scrap signatures.
        /// </summary>
        Scrap,
        /// <summary>
        /// This type is used to save FFLs signatures
        /// </summary>
        FFL,
        /// <summary>
        /// Logo type, used by forms
        /// </summary>
        Logo,
        /// <summary>
        /// A photo of a firearm (the scrap dialog's pictures); stored as a Normal image.
        /// </summary>
        Picture,
        /// <summary>
        /// A small picture, such as the FFL image of the options.
        /// </summary>
        Small,
        /// <summary>
        /// A picture kept as PNG, such as the company image of the transfer receipt.
        /// </summary>
        Png
    }
}
