/*
 * Loads option flags from MainSettings into AppVars at startup, and writes a default setting row
 * through a short-lived DataAccess whenever a setting is missing. It then counts DYMO label
 * printers through the DYMO framework. Only when printers are found does it prepare a directory
 * and run ApplyDatabaseFeatures and ApplyExtendedFeatures. Finally, depending on a value in
 * Globals.SettingsTable, it queries this.dataAccess and caches up to three values in AppVars that
 * are not yet stored, swallowing errors so startup continues.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DYMO.Label.Framework;
using TelvoLio.Models;
using Singletons;

namespace TelvoLio.Core.UI;

public partial class RibbonFormMain : RibbonForm
{
    /// <summary>
    /// Most option blocks below follow one pattern: read the stored value if the name exists,
    /// otherwise persist a default row and set the AppVars flag in memory. MainSettings is not
    /// changed by this method, so a row written here is only seen by lookups in later runs.
    /// </summary>
    private void InitializeSettings()
    {
        // Exists followed by Find looks the name up twice; Find alone would return null for a
        // missing name, and reading value on that null would throw.
        if (MainSettings.Exists((Setting_Model x) => x.name == StringResources.GetString(197194)))
        {
            // ConvertUtil.ToBoolean turns the stored text into the flag, so whatever was saved
            // last overrides any built-in default.
            AppVars.TaxAmt95 = ConvertUtil.ToBoolean(MainSettings.Find((Setting_Model x) => x.name == StringResources.GetString(197194)).value);
        }
        else
        {
            // The persisted default text comes from a resource string, while the in-memory flag
            // comes from IntConstants. These are separate sources, so changing one default does
            // not change the other.
            Setting_Model setting_Model = new Setting_Model
            {
                name = StringResources.GetString(197194),
                value = StringResources.GetString(44161)
            };
            // The connection is disposed when the block ends, after both the write and the flag
            // assignment.
            using (DataAccess dataAccess = new DataAccess())
            {
                dataAccess.UpdateSetting(setting_Model);
                AppVars.TaxAmt95 = IntConstants.GetFlag(89084) != 0;
            }
        }

        if (MainSettings.Exists((Setting_Model x) => x.name == StringResources.GetString(197163)))
        {
            AppVars.TaxAmt127NoSN = ConvertUtil.ToBoolean(MainSettings.Find((Setting_Model x) => x.name == StringResources.GetString(197163)).value);
        }
        else
        {
            Setting_Model setting_Model3 = new Setting_Model
            {
                name = StringResources.GetString(197163),
                value = StringResources.GetString(110824)
            };
            using DataAccess dataAccess2 = new DataAccess();
            dataAccess2.UpdateSetting(setting_Model3);
            // The flag is set even though UpdateSetting has just run; its result is not checked.
            AppVars.TaxAmt127NoSN = IntConstants.GetFlag(89088) != 0;
        }

        // Unlike the options around it, this lookup has no Exists check and no default row. If no
        // "LogForm4473" setting is present, the option is off.
        AppVars.LogForm4473 = ConvertUtil.ToBoolean(MainSettings.Find((Setting_Model x) => x.name == "LogForm4473")?.value);
        if (MainSettings.Exists((Setting_Model x) => x.name == StringResources.GetString(199079)))
        {
            AppVars.FreeECellcase = ConvertUtil.ToBoolean(MainSettings.Find((Setting_Model x) => x.name == StringResources.GetString(199079)).value);
        }
        else
        {
            Setting_Model setting_Model5 = new Setting_Model
            {
                name = StringResources.GetString(199079),
                value = StringResources.GetString(44161)
            };
            using DataAccess dataAccess3 = new DataAccess();
            dataAccess3.UpdateSetting(setting_Model5);
            AppVars.FreeECellcase = IntConstants.GetFlag(89092) != 0;
        }

        if (MainSettings.Exists((Setting_Model x) => x.name == StringResources.GetString(199096)))
        {
            AppVars.TaxAmount5 = ConvertUtil.ToBoolean(MainSettings.Find((Setting_Model x) => x.name == StringResources.GetString(199096)).value);
        }
        else
        {
            Setting_Model setting_Model6 = new Setting_Model
            {
                name = StringResources.GetString(199096),
                value = StringResources.GetString(44161)
            };
            using DataAccess dataAccess4 = new DataAccess();
            dataAccess4.UpdateSetting(setting_Model6);
            AppVars.TaxAmount5 = IntConstants.GetFlag(89096) != 0;
        }

        // This setting is only created when absent. No AppVars field is read from it here.
        if (!MainSettings.Exists((Setting_Model x) => x.name == StringResources.GetString(109300)))
        {
            Setting_Model setting_Model8 = new Setting_Model
            {
                name = StringResources.GetString(109300),
                value = StringResources.GetString(110824)
            };
            using DataAccess dataAccess5 = new DataAccess();
            dataAccess5.UpdateSetting(setting_Model8);
        }

        if (MainSettings.Exists((Setting_Model x) => x.name == StringResources.GetString(197127)))
        {
            AppVars.TaxAmount127 = ConvertUtil.ToBoolean(MainSettings.Find((Setting_Model x) => x.name == StringResources.GetString(197127)).value);
        }
        else
        {
            Setting_Model setting_Model11 = new Setting_Model
            {
                name = StringResources.GetString(197127),
                value = StringResources.GetString(110824)
            };
            using DataAccess dataAccess7 = new DataAccess();
            dataAccess7.UpdateSetting(setting_Model11);
            AppVars.TaxAmount127 = IntConstants.GetFlag(89100) != 0;
        }

        if (MainSettings.Exists((Setting_Model x) => x.name == StringResources.GetString(197205)))
        {
            AppVars.TaxAmount4473 = ConvertUtil.ToBoolean(MainSettings.Find((Setting_Model x) => x.name == StringResources.GetString(197205)).value);
        }
        else
        {
            Setting_Model setting_Model13 = new Setting_Model
            {
                name = StringResources.GetString(197205),
                value = StringResources.GetString(110824)
            };
            using DataAccess dataAccess8 = new DataAccess();
            dataAccess8.UpdateSetting(setting_Model13);
            AppVars.TaxAmount4473 = IntConstants.GetFlag(89104) != 0;
        }

        // This ensures the row exists first; the block after it may write the same name again.
        if (!MainSettings.Exists((Setting_Model x) => x.name == StringResources.GetString(109281)))
        {
            Setting_Model setting_Model10 = new Setting_Model
            {
                name = StringResources.GetString(109281),
                value = StringResources.GetString(110824)
            };
            using DataAccess dataAccess6 = new DataAccess();
            dataAccess6.UpdateSetting(setting_Model10);
        }

        // Without preset parameters, this setting is passed to UpdateSetting with its default
        // value on every call, even if it already existed with another value.
        if (!AppVars.HasPresetParameters)
        {
            Setting_Model setting_Model15 = new Setting_Model
            {
                name = StringResources.GetString(109281),
                value = StringResources.GetString(110824)
            };
            using DataAccess dataAccess9 = new DataAccess();
            dataAccess9.UpdateSetting(setting_Model15);
        }

        try
        {
            // The row index and the column name are fixed. A missing row or column throws, and the
            // empty catch skips the write without stopping startup.
            if (Globals.SettingsTable.Rows[IntConstants.GetFlag(89108)][StringResources.GetString(11701)].ToString() == StringResources.GetString(205500))
            {
                Setting_Model setting_Model16 = new Setting_Model
                {
                    name = StringResources.GetString(197083),
                    value = StringResources.GetString(110824)
                };
                using DataAccess dataAccess10 = new DataAccess();
                dataAccess10.UpdateSetting(setting_Model16);
            }
        }
        catch
        {
        }

        // The counter starts from a constant and grows by a constant step once per enumerated
        // printer. The printer objects themselves are never used, so only the enumeration count
        // matters.
        AppVars.DymoPrinterCount = IntConstants.GetFlag(89112);
        try
        {
            foreach (IPrinter printer in Framework.GetPrinters())
            {
                AppVars.DymoPrinterCount = AppVars.DymoPrinterCount + IntConstants.GetFlag(89116);
            }

            // HasDymoPrinters depends only on the final count compared with a constant threshold.
            AppVars.HasDymoPrinters = AppVars.DymoPrinterCount > IntConstants.GetFlag(89120);
            if (AppVars.HasDymoPrinters)
            {
                // This is done only when printers are found, so machines without them do not get
                // the directory.
                if (!Directory.Exists(StringResources.GetString(186290)))
                {
                    Directory.CreateDirectory(StringResources.GetString(186290));
                }
            }
        }
        catch
        {
            // If enumeration or directory creation throws, the flag is recomputed from whatever
            // count was reached. For example, a failure after two printers leaves two increments
            // counted.
            AppVars.HasDymoPrinters = AppVars.DymoPrinterCount > IntConstants.GetFlag(89124);
        }

        try
        {
            if (AppVars.HasDymoPrinters)
            {
                // Both feature calls run only with printers present. Any exception from either is
                // ignored, and if the first throws, the second is skipped.
                ApplyDatabaseFeatures(IntConstants.GetFlag(89128) != 0);
                ApplyExtendedFeatures(IntConstants.GetFlag(89132) != 0);
            }
        }
        catch
        {
        }

        try
        {
            // This uses the inverse of the earlier SettingsTable test, read from a possibly
            // different row, so the lookups run only when that value does not match.
            if (Globals.SettingsTable.Rows[IntConstants.GetFlag(89136)][StringResources.GetString(11701)].ToString() != StringResources.GetString(205500))
            {
                try
                {
                    // HasStoredValue makes each lookup run once: a value already stored is not
                    // queried again.
                    if (!AppVars.HasStoredValue(StringResources.GetString(315655)))
                    {
                        // The first row of the result, at a constant index, supplies the cached
                        // text. An empty table throws, and because all three lookups share one
                        // try, a failure here also skips the next two.
                        DataTable dataTable = this.dataAccess.Select(StringResources.GetString(315734), IntConstants.GetFlag(89140), IntConstants.GetFlag(89144), StringResources.GetString(315886), "", "", IntConstants.GetFlag(89148) != 0);
                        AppVars.StoreValue(StringResources.GetString(315655), dataTable.Rows[IntConstants.GetFlag(89152)][StringResources.GetString(315931)].ToString());
                    }

                    // Same query shape as above with different arguments, caching under its own
                    // key.
                    if (!AppVars.HasStoredValue(StringResources.GetString(315948)))
                    {
                        DataTable dataTable2 = this.dataAccess.Select(StringResources.GetString(315734), IntConstants.GetFlag(89156), IntConstants.GetFlag(89160), StringResources.GetString(316035), "", "", IntConstants.GetFlag(89164) != 0);
                        AppVars.StoreValue(StringResources.GetString(315948), dataTable2.Rows[IntConstants.GetFlag(89168)][StringResources.GetString(315931)].ToString());
                    }

                    // This is the last cached lookup; its failure is swallowed like the others.
                    if (!AppVars.HasStoredValue(StringResources.GetString(316088)))
                    {
                        DataTable dataTable3 = this.dataAccess.Select(StringResources.GetString(315734), IntConstants.GetFlag(89172), IntConstants.GetFlag(89176), StringResources.GetString(316179), "", "", IntConstants.GetFlag(89180) != 0);
                        AppVars.StoreValue(StringResources.GetString(316088), dataTable3.Rows[IntConstants.GetFlag(89184)][StringResources.GetString(315931)].ToString());
                    }
                }
                catch
                {
                }
            }
        }
        catch
        {
        }
    }
}
