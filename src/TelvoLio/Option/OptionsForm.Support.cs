// The classes the options window and its dialogs call that stand in no folder, written from their callers
// (OptionsForm.*.cs, ImportFFLImage.cs, TransferReceiptSettings.cs) and the program's own stores they read.
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace TelvoLio.Option
{
    /// <summary>The sticky-date option as the options window stores it (SaveStickyDate: "switchButtonStickyDate").</summary>
    public sealed class StickyDateProvider
    {
        public static StickyDateProvider Instance { get; } = new StickyDateProvider();

        public bool IsEnabled()
        {
            using (DBConnect db = new DBConnect(""))
            {
                return db.Option("switchButtonStickyDate");
            }
        }
    }

    /// <summary>Whether the licence grants the complex manufacturing numbers (the licence stand-in grants nothing).</summary>
    public sealed class MergePillsLicenseValidator
    {
        public static MergePillsLicenseValidator Instance { get; } = new MergePillsLicenseValidator();

        public bool IsFeatureGranted()
        {
            return LicenseProvider.Instance.Get().ComplyWith(LicenseFeatureEnum.ComplexManufacturingNumber);
        }
    }

    /// <summary>
    /// The connection and schema scripts the complex manufacturing setup (RunDatabaseScripts) runs: the program's
    /// server connection, and the manufacturing catalog's schema script shipped in the program's Database folder.
    /// </summary>
    internal static class GlobalVar
    {
        public static SqlConnectionStringBuilder InitializeConnectionString
        {
            get { return new SqlConnectionStringBuilder(SecretProvider.GetLocalSqlServerString()); }
        }

        public static string ConnectionStringMaster
        {
            get { return ReadScript("ManufacturingDb.sql"); }
        }

        /// <summary>A schema script of the Database folder beside the program; empty when it is not installed.</summary>
        public static string ReadScript(string fileName)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", fileName);
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }
    }

    /// <summary>The users tab of the options window: a user's row (DBConnect.GetUserInfo).</summary>
    internal static class SQLWords
    {
        public static System.Collections.Generic.List<string>[] _DBGetZohoColumns(DBConnect db, int userId)
        {
            return db.GetUserInfo(userId);
        }
    }

    internal static class Methods
    {
        /// <summary>A stored password as the box shows it (stored with the program's cipher, see NetleHolder).</summary>
        public static string _DBGetZohoExistingField(string stored)
        {
            return Utility.Encryption.Decrypt(stored);
        }

        public static string _toComboBoxItem(string text)
        {
            return text == null ? string.Empty : text.Trim();
        }
    }

    internal static class SimpleQuery
    {
        /// <summary>True when the stored status is set (a non-zero number or "True").</summary>
        public static bool _TableHasData(string value)
        {
            bool flag;
            int number;
            if (bool.TryParse(value, out flag))
            {
                return flag;
            }
            return int.TryParse(value, out number) && number != 0;
        }

        /// <summary>Stores the chosen value in the settings table, where the window reads it back (GetSetting).</summary>
        public static void _updateuserSettingsTable(DBConnect db, string name, string value)
        {
            db.SaveSetting(name, value);
        }
    }

    /// <summary>A message box for text the user may read at length.</summary>
    internal static class FlexibleMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }
    }

    /// <summary>The options dialogs' settings reads (the settings table) and window placement (machine settings).</summary>
    internal static class Misc
    {
        public static string GetConfigSection(Form form)
        {
            return form.Name;
        }

        /// <summary>Places the window where the machine settings of its section put it; unchanged when none is stored.</summary>
        public static void LoadFormSettings(Form form, string section)
        {
            using (DBConnect db = new DBConnect(""))
            {
                int left, top;
                if (int.TryParse(db.GetMachineSetting(Global._machine_id, section + ".Left"), out left)
                    && int.TryParse(db.GetMachineSetting(Global._machine_id, section + ".Top"), out top))
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Location = new System.Drawing.Point(left, top);
                }
            }
        }

        public static string ReadRegistry(DBConnect db, string name)
        {
            return db.GetSetting(name);
        }

        /// <summary>Makes the folder the setting names, below the program's folder.</summary>
        public static void FolderCheck(DBConnect db, string name)
        {
            string folder = db.GetSetting(name);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder));
            }
        }
    }

    /// <summary>The company logo the transfer receipt dialog shows as its icon: the program's own icon.</summary>
    internal static class CompanyInfo
    {
        public static System.Drawing.Icon GetLogo(Form form)
        {
            return System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }

        public static void SetLogo(Form form, System.Drawing.Icon logo)
        {
            form.Icon = logo;
        }
    }

    /// <summary>Writes a stored picture to a file.</summary>
    internal static class FilesIOHelper
    {
        /// <summary>False when no picture of that kind is stored.</summary>
        public static bool SaveImageToLocalDirectory(GraphicsDB.ImageClass image, int id, string path, GraphicsDB.ImageTypeEnum type)
        {
            System.Drawing.Image picture = image.GetImageFromDB(id, type);
            if (picture == null)
            {
                return false;
            }
            picture.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            return true;
        }
    }
}

namespace TelvoLio.GraphicsDB
{
    /// <summary>The stored pictures of a catalog (ImageClass), as the option dialogs read and replace them.</summary>
    public static class ImageData
    {
        public static ImageClass GetImage(string catalog)
        {
            return new ImageClass(catalog);
        }

        public static System.Drawing.Image LoadImage(ImageClass image, int id, ImageTypeEnum type)
        {
            return image.GetImageFromDB(id, type);
        }

        /// <summary>The user picks a picture; it is stored at the given size.</summary>
        public static bool ResizeImage(ImageClass image, int id, System.Drawing.Size size, ImageTypeEnum type)
        {
            return image.AddNewImageToDB(id, size, type);
        }
    }
}

namespace FFLibrary
{
    /// <summary>The picture shown where no stored picture is found: a grey frame with a cross.</summary>
    public static class Images
    {
        public static System.Drawing.Image Default
        {
            get
            {
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(100, 100);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Gray, 2))
                {
                    g.Clear(System.Drawing.Color.White);
                    g.DrawRectangle(pen, 1, 1, 97, 97);
                    g.DrawLine(pen, 1, 1, 98, 98);
                    g.DrawLine(pen, 98, 1, 1, 98);
                }
                return bitmap;
            }
        }
    }
}
