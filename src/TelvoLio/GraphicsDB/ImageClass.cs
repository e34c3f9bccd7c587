/*
 * Reads JPEG files chosen in a file dialog or named by path, optionally shrinks them to fit a
 * size, and stores or fetches their bytes through a DBConnect built for the current Windows user.
 * The constructor sets the catalog and creates the SQL connection before any call, and every
 * public method goes through that one connection. The add methods turn each image type into a
 * numeric code. For Normal and Scrap images, the resizing add methods check ImageExists first and
 * update an existing row rather than insert a second one. The helper methods at the end convert
 * between Image objects and JPEG byte arrays.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;

namespace TelvoLio.GraphicsDB
{
    public partial class ImageClass : IDisposable
    {
		private bool disposed = false;
		private string dbCat;

		private ImageTypeEnum _imageType = ImageTypeEnum.Normal;

		/// <summary>
		/// Field initializers run before the constructor body, so this object already exists when
		/// EstablishDBConnection uses it.
		/// </summary>
		DBConnect myconnection = new DBConnect(System.Environment.UserName);

		public ImageClass(string catalog = "telvolio")
        {
			// The catalog must be set before EstablishDBConnection, because that method passes
			// dbCat to CreateSQLConnection.
			dbCat = catalog;
			EstablishDBConnection();
		}

		public ImageTypeEnum ImageType
        {
			get { return _imageType; }
			set { _imageType = value; }
        }

		private void EstablishDBConnection()
		{
			myconnection.CreateSQLConnection(dbCat);
        }

		protected virtual void Dispose(bool disposing)
		{
			if (!disposed)
			{
				
			}
			disposed = true;
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Maps Normal, Scrap, FFL and Logo to 0 to 3. Any other value falls back to 0, so it is
        /// stored as a Normal image.
        /// </summary>
        private int ConvertImageTypeToDbColumn(ImageTypeEnum imageTypeEnum)
        {
			switch (imageTypeEnum)
			{
				case ImageTypeEnum.Normal:
					return 0;
				case ImageTypeEnum.Scrap:
					return 1;
				case ImageTypeEnum.FFL:
					return 2;
				case ImageTypeEnum.Logo:
					return 3;
				default:
					return 0;
			}
        }
		/// <summary>
		/// Stores the chosen file's bytes exactly as read, without resizing or re-encoding, and
		/// always as a new row. This returns false when the dialog is cancelled or anything throws.
		/// </summary>
		public bool AddNewImageToDB(int firearm_id, ImageTypeEnum ImageType = ImageTypeEnum.Normal)
		{
			bool Result = false;

			System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog();
			op.CheckFileExists = false;
			op.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			op.Filter = "Jpeg Images|*.jpg";

			try
			{
				if (op.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Create a file stream to read in the image
					FileStream fs = new FileStream(op.FileName, FileMode.Open, FileAccess.Read, FileShare.Read);

					// Create a byte array of file stream length
					byte[] ImageData = new byte[fs.Length];

					//Read block of bytes from stream into the byte array
					fs.Read(ImageData, 0, System.Convert.ToInt32(fs.Length));

					//Close the File Stream
					fs.Close();
					Result = myconnection.InsertImage(firearm_id, ConvertImageTypeToDbColumn(ImageType), ImageData);
				}
			}
			catch (Exception ex)
			{ }

			return Result;
		}

		/// <summary>
		/// Unlike the raw overload, this one decodes the file, scales it to fit size and re-encodes
		/// it as JPEG before saving. Normal and Scrap images replace an existing row, and other
		/// types always add a row.
		/// </summary>
		public bool AddNewImageToDB(int firearm_id, Size size, ImageTypeEnum ImageType = ImageTypeEnum.Normal)
		{
			bool Result = false;

			System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog();
			op.CheckFileExists = false;
			op.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			op.Filter = "Jpeg Images|*.jpg";

			try
			{
				if (op.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					string imageName = op.FileName;
					Image imageResized = resizeImage(Image.FromFile(imageName), size);

					byte[] ImageData = imageToByteArray(imageResized);

					if ((ConvertImageTypeToDbColumn(ImageType) == 0) || (ConvertImageTypeToDbColumn(ImageType) == 1))// Normal and Scrap
					{
						// ImageExists counts this firearm's rows of the type, so the update replaces
						// the firearm's own image.
						if (ImageExists(firearm_id, ImageType))
						{
							Result = myconnection.UpdateImage(firearm_id, ConvertImageTypeToDbColumn(ImageType), ImageData);
						}
						else
						{
							Result = myconnection.InsertImage(firearm_id, ConvertImageTypeToDbColumn(ImageType), ImageData);
						}
					}
					else
                    {
						Result = myconnection.InsertImage(firearm_id, ConvertImageTypeToDbColumn(ImageType), ImageData);
					}
				}
			}
			catch (Exception ex)
			{ }

			return Result;
		}

		/// <summary>
		/// Same raw-byte insert as the dialog overload, but takes the path directly, so it needs no
		/// user interaction. Any failure, such as a missing file, returns false.
		/// </summary>
		public bool AddNewImageToDB(int firearm_id, string imageName, ImageTypeEnum ImageType = ImageTypeEnum.Normal)
		{
			bool Result = false;

			try
			{
				// Create a file stream to read in the image
				FileStream fs = new FileStream(imageName, FileMode.Open, FileAccess.Read, FileShare.Read);

				// Create a byte array of file stream length
				byte[] ImageData = new byte[fs.Length];

				//Read block of bytes from stream into the byte array
				int result = fs.Read(ImageData, 0, System.Convert.ToInt32(fs.Length));

				//Close the File Stream
				fs.Close();
			
				Result = myconnection.InsertImage(firearm_id, ConvertImageTypeToDbColumn(ImageType), ImageData);
			}
			catch (Exception ex)
			{ }

			return Result;
		}

		/// <summary>
		/// Each selected file goes through the same resize and update-or-insert steps. For Normal
		/// and Scrap, a second file overwrites the row the first one created. Result reflects only
		/// the last file that completed, and an exception stops the loop and keeps that value.
		/// </summary>
		public bool AddMultiImageToDB(int firearm_id, Size size, ImageTypeEnum ImageType = ImageTypeEnum.Normal)
		{
			bool Result = false;

			System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog();
			op.CheckFileExists = false;
			op.Multiselect = true;
			op.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			op.Filter = "Jpeg Images|*.jpg";

			try
			{
				if (op.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					string[] imageNames = op.FileNames;

					for (int idx = 0; idx < imageNames.Length; idx++)
					{
						string imageName = imageNames[idx];

						Image imageResized = resizeImage(Image.FromFile(imageName), size);

						byte[] ImageData = imageToByteArray(imageResized);

						if ((ConvertImageTypeToDbColumn(ImageType) == 0) || (ConvertImageTypeToDbColumn(ImageType) == 1))// Normal and Scrap
						{
							if (ImageExists(firearm_id, ImageType))
							{
								Result = myconnection.UpdateImage(firearm_id, ConvertImageTypeToDbColumn(ImageType), ImageData);
							}
							else
							{
								Result = myconnection.InsertImage(firearm_id, ConvertImageTypeToDbColumn(ImageType), ImageData);
							}
						}
						else
						{
							Result = myconnection.InsertImage(firearm_id, ConvertImageTypeToDbColumn(ImageType), ImageData);
						}
					}
				}
			}
			catch (Exception ex)
			{ }

			return Result;
		}

		public Image GetImageFromDB(int firearm_id, ImageTypeEnum ImageType = ImageTypeEnum.Normal)
		{
			return byteArrayToImage(myconnection.GetImage(firearm_id, ConvertImageTypeToDbColumn(ImageType)));
		}

		/// <summary>
		/// Fetches the image and scales it to fit the PictureBox's current size, keeping the aspect
		/// ratio.
		/// </summary>
		public Image GetImageFromDB(int firearm_id, PictureBox p, ImageTypeEnum ImageType = ImageTypeEnum.Normal)
		{
			return resizeImage(byteArrayToImage(myconnection.GetImage(firearm_id, ConvertImageTypeToDbColumn(ImageType))), p.Size);
		}

		public DataTable GetImageListFromDB(int firearm_id, ImageTypeEnum ImageType = ImageTypeEnum.Normal)
		{
			return myconnection.GetImages(firearm_id);
		}

		public bool ImageExists(int firearm_id, ImageTypeEnum ImageType)
		{
			bool Exists = false;

			// Only codes 0 and 1 are looked up, so FFL and Logo images always report false here,
			// which sends their callers to InsertImage.
			if ((ConvertImageTypeToDbColumn(ImageType) == 0) || (ConvertImageTypeToDbColumn(ImageType) == 1))
			{
				if (myconnection.GetCountFromDBTable("ffl_firearm_images", ConvertImageTypeToDbColumn(ImageType), firearm_id, "", "", "", false) > 0)
				{
					Exists = true;
				}
			}

			return Exists;
		}

		public void DeleteFirearmImage(int firearm_id)
		{
			myconnection.Delete_FirearmImage(firearm_id);
        }

		public void DeleteImage(int id)
		{
			myconnection.Delete_Image(id);
		}

		/// <summary>
		/// Re-encodes the image as JPEG into memory. The returned bytes are what the insert and
		/// update calls store.
		/// </summary>
		public byte[] imageToByteArray(System.Drawing.Image imageIn)
		{
			MemoryStream ms = new MemoryStream();
			imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
			return ms.ToArray();
		}

		/// <summary>
		/// Scales by the smaller of the two ratios so the result fits inside size with the aspect
		/// ratio kept. For example, 800x600 into 400x400 gives ratios 0.5 and 0.667, so the result
		/// is 400x300.
		/// </summary>
		public Image resizeImage(Image imgToResize, System.Drawing.Size size)
		{
			int originalWidth = imgToResize.Width;
			int originalHeight = imgToResize.Height;

			float percentage = 0.0f;
			float percentWidth = 0.0f;
			float percentHeight = 0.0f;

			percentWidth = (size.Width / (float)originalWidth);
			percentHeight = (size.Height / (float)originalHeight);

			if (percentHeight < percentWidth) 
			{ 
				percentage = percentHeight; 
			} 
			else 
			{ 
				percentage = percentWidth; 
			}

			// The casts truncate, so a dimension can come out one pixel short of the target. A
			// very thin image can reach 0, and then the Bitmap constructor throws.
			int newWidth = (int)(originalWidth * percentage);
			int newHeight = (int)(originalHeight * percentage);

			Bitmap newImage = new Bitmap(newWidth, newHeight);
			Graphics Gr = Graphics.FromImage(newImage);
			Gr.InterpolationMode = InterpolationMode.HighQualityBicubic;
			Gr.DrawImage(imgToResize, 0, 0, newWidth, newHeight);
			Gr.Dispose();

			return newImage;
		}

		public Image byteArrayToImage(byte[] byteArrayIn)
		{
			Image returnImage = null;

			try
			{
				// This decodes with image data validation on. Bad or unreadable bytes throw into
				// the empty catch, so the method returns null instead.
				returnImage = Image.FromStream(new System.IO.MemoryStream(byteArrayIn), true, true);
				return returnImage;
			}
			catch
			{ }

			return returnImage;
		}
	}
}
