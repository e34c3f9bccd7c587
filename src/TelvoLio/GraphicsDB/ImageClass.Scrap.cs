using System.Data;
using System.Drawing;

namespace TelvoLio.GraphicsDB
{
    /// <summary>
    /// The names the scrap dialog (ManScrap/ScrapDialog) uses for ImageClass's image calls.
    /// </summary>
    public partial class ImageClass
    {
        /// <summary>
        /// Other name of GetImageListFromDB: every image row of the firearm, for the image viewer.
        /// </summary>
        public DataTable CollectImages(int firearm_id, ImageTypeEnum ImageType = ImageTypeEnum.Normal)
        {
            return GetImageListFromDB(firearm_id, ImageType);
        }

        /// <summary>
        /// Other name of AddNewImageToDB(int, Size, ImageTypeEnum): the user picks a file, which is
        /// resized to fit size and stored for the firearm.
        /// </summary>
        public bool UploadImage(int firearm_id, Size size, ImageTypeEnum ImageType = ImageTypeEnum.Normal)
        {
            return AddNewImageToDB(firearm_id, size, ImageType);
        }

        /// <summary>
        /// Used when a manufactured firearm is scrapped: the firearm's picture is stored again as
        /// its Scrap image, so the scrap record keeps the picture of what was destroyed. Returns
        /// false when the firearm has no picture.
        /// </summary>
        public bool InsertManufacturedPolymer(int firearm_id)
        {
            byte[] picture = myconnection.GetImage(firearm_id, ConvertImageTypeToDbColumn(ImageTypeEnum.Picture));
            if (picture == null || picture.Length == 0)
            {
                return false;
            }
            return myconnection.InsertImage(firearm_id, ConvertImageTypeToDbColumn(ImageTypeEnum.Scrap), picture);
        }
    }
}
