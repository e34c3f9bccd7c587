using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio.NFA;
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        private bool ValidateSerialNumber(AvailableSN_Model serialNumber)
        {
            SerialMatchScopeAlt scope = new SerialMatchScopeAlt();
            scope.SerialNumber = serialNumber;
            bool result = EmbeddedDataReader.ReadInt32(47052) != 0;
            int age = InstanceHolder058.c8cd5423c65935eecadbc313423cb9d11(InstanceHolder076.c65b74b6c807321bdb9bcf4bd96232f9a(currentForm), SingletonHolder0423.c8cd5423c65935eecadbc313423cb9d11());
            // Buyers at or above this age skip both warnings and the type lookup.
            if (age >= EmbeddedDataReader.ReadInt32(47056))
            {
                return result;
            }
            // Neither this block nor the warning below returns early, so the type check still runs
            // and the clerk can see two warnings for one serial.
            if (age < EmbeddedDataReader.ReadInt32(47060))
            {
                StaticHolder25.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(21581), EmbeddedStringReader.ReadString(21550), (System.Windows.Forms.MessageBoxButtons)EmbeddedDataReader.ReadInt32(47064), (System.Windows.Forms.MessageBoxIcon)EmbeddedDataReader.ReadInt32(47068));
                result = EmbeddedDataReader.ReadInt32(47072) != 0;
            }
            // First() throws InvalidOperationException when no firearm type matches the serial, so
            // a serial without a known type ends validation with an exception, not a false result.
            string typeCode = SingletonHolder0332.c65b74b6c807321bdb9bcf4bd96232f9a(firearmTypes.Where(scope.MatchesSerial).Select<ATFFirearmType_Model, Box<string>>(DelegateCache.Instance.SelectCode).First());
            if (typeCode == EmbeddedStringReader.ReadString(21411) || typeCode == EmbeddedStringReader.ReadString(21417))
            {
                if (age < EmbeddedDataReader.ReadInt32(47076))
                {
                    StaticHolder25.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(149496) + SingletonHolder129.c65b74b6c807321bdb9bcf4bd96232f9a(scope.SerialNumber) + EmbeddedStringReader.ReadString(149609), EmbeddedStringReader.ReadString(21550), (System.Windows.Forms.MessageBoxButtons)EmbeddedDataReader.ReadInt32(47080), (System.Windows.Forms.MessageBoxIcon)EmbeddedDataReader.ReadInt32(47084));
                    result = EmbeddedDataReader.ReadInt32(47088) != 0;
                }
            }
            return result;
        }

        private void ProcessTempFirearms(bool autoRemove = false)
        {
            int age = InstanceHolder058.c8cd5423c65935eecadbc313423cb9d11(InstanceHolder076.c65b74b6c807321bdb9bcf4bd96232f9a(currentForm), SingletonHolder0423.c8cd5423c65935eecadbc313423cb9d11());
            if (age >= EmbeddedDataReader.ReadInt32(47092))
            {
                return;
            }
            if (age < EmbeddedDataReader.ReadInt32(47096))
            {
                // Below the lower age limit the whole transfer is handled here and the per-item
                // loop never runs. The answer chosen in this dialog decides whether the record is
                // saved with a new status, or only the grids are rebound.
                if ((int)StaticHolder25.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(149612), EmbeddedStringReader.ReadString(21550), (System.Windows.Forms.MessageBoxButtons)EmbeddedDataReader.ReadInt32(47100), (System.Windows.Forms.MessageBoxIcon)EmbeddedDataReader.ReadInt32(47104)) == EmbeddedDataReader.ReadInt32(47108))
                {
                    InstanceHolder046.c65b74b6c807321bdb9bcf4bd96232f9a(statusModel, EmbeddedStringReader.ReadString(149896));
                    SingletonHolder015.c65b74b6c807321bdb9bcf4bd96232f9a(statusModel, EmbeddedDataReader.ReadInt32(47112));
                    // The status is set on statusModel before SaveRecord so the saved record
                    // carries it. The grids are then rebound, the timer is refreshed and the
                    // wizard is moved, in that order.
                    SaveRecord();
                    BindGrids();
                    InstanceHolder103.c65b74b6c807321bdb9bcf4bd96232f9a(refreshTimer);
                    DefaultHolder015.c65b74b6c807321bdb9bcf4bd96232f9a(NavigationPage, (eWizardButtonState)EmbeddedDataReader.ReadInt32(47116));
                    WizardNavigator.c65b74b6c807321bdb9bcf4bd96232f9a(wizard, EmbeddedDataReader.ReadInt32(47120));
                    return;
                }
                using (DataAccess dataAccess = Sentinel16.c8cd5423c65935eecadbc313423cb9d11())
                {
                    // The desktop alert appears only when this data call returns true, but the
                    // rebind and wizard step below run either way.
                    if (SingletonHolder0352.c65b74b6c807321bdb9bcf4bd96232f9a(dataAccess, KeyHolder.c65b74b6c807321bdb9bcf4bd96232f9a(currentForm)))
                    {
                        // alertCount grows with each alert and is passed with it, so every alert
                        // raised from this form gets its own number.
                        alertCount += EmbeddedDataReader.ReadInt32(47124);
                        string[] parts = new string[EmbeddedDataReader.ReadInt32(47128)];
                        parts[EmbeddedDataReader.ReadInt32(47132)] = EmbeddedStringReader.ReadString(149963);
                        parts[EmbeddedDataReader.ReadInt32(47136)] = FieldValueReader.c65b74b6c807321bdb9bcf4bd96232f9a(currentForm);
                        parts[EmbeddedDataReader.ReadInt32(47140)] = EmbeddedStringReader.ReadString(1266);
                        parts[EmbeddedDataReader.ReadInt32(47144)] = SingletonHolder1253.c65b74b6c807321bdb9bcf4bd96232f9a(currentForm);
                        parts[EmbeddedDataReader.ReadInt32(47148)] = EmbeddedStringReader.ReadString(149982);
                        DefaultHolder004.c65b74b6c807321bdb9bcf4bd96232f9a(InstanceHolder0902.c8cd5423c65935eecadbc313423cb9d11(string.Concat(parts), alertCount, EmbeddedDataReader.ReadInt32(47152), EmbeddedDataReader.ReadInt32(47156), (eDesktopAlertColor)EmbeddedDataReader.ReadInt32(47160), (eAlertPosition)EmbeddedDataReader.ReadInt32(47164)));
                    }
                }
                BindGrids();
                InstanceHolder103.c65b74b6c807321bdb9bcf4bd96232f9a(refreshTimer);
                DefaultHolder015.c65b74b6c807321bdb9bcf4bd96232f9a(NavigationPage, (eWizardButtonState)EmbeddedDataReader.ReadInt32(47168));
                WizardNavigator.c65b74b6c807321bdb9bcf4bd96232f9a(wizard, EmbeddedDataReader.ReadInt32(47172));
                return;
            }
            // Items whose type is neither of the two checked codes are skipped. Only those
            // remaining face the second age limit.
            foreach (TempFirearm_Model firearm in tempFirearms)
            {
                FirearmContext context = new FirearmContext();
                context.Firearm = firearm;
                string typeDescription = SingletonHolder0332.c65b74b6c807321bdb9bcf4bd96232f9a(firearmTypes.Where(context.MatchesFirearmType).Select<ATFFirearmType_Model, Box<string>>(DelegateCache.Instance.SelectCode).First());
                if (typeDescription != EmbeddedStringReader.ReadString(21411) && typeDescription != EmbeddedStringReader.ReadString(21417))
                {
                    continue;
                }
                if (age < EmbeddedDataReader.ReadInt32(47176))
                {
                    // With autoRemove each ineligible item is deleted, the grid is reloaded and
                    // the clerk gets an alert instead of a prompt.
                    if (autoRemove)
                    {
                        using (DataAccess dataAccess = Sentinel16.c8cd5423c65935eecadbc313423cb9d11())
                        {
                            SingletonHolder050.c65b74b6c807321bdb9bcf4bd96232f9a(dataAccess, SentinelHolder06.c65b74b6c807321bdb9bcf4bd96232f9a(context.Firearm));
                        }
                        LoadTempFirearmGrid();
                        alertCount += EmbeddedDataReader.ReadInt32(47180);
                        DefaultHolder004.c65b74b6c807321bdb9bcf4bd96232f9a(InstanceHolder0902.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(150051) + FirearmTypeAccessor.c65b74b6c807321bdb9bcf4bd96232f9a(context.Firearm) + EmbeddedStringReader.ReadString(150128), alertCount, EmbeddedDataReader.ReadInt32(47184), EmbeddedDataReader.ReadInt32(47188), (eDesktopAlertColor)EmbeddedDataReader.ReadInt32(47192), (eAlertPosition)EmbeddedDataReader.ReadInt32(47196)));
                    }
                    else if ((int)StaticHolder25.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(149496) + FirearmTypeAccessor.c65b74b6c807321bdb9bcf4bd96232f9a(context.Firearm) + EmbeddedStringReader.ReadString(150207), EmbeddedStringReader.ReadString(21550), (System.Windows.Forms.MessageBoxButtons)EmbeddedDataReader.ReadInt32(47200), (System.Windows.Forms.MessageBoxIcon)EmbeddedDataReader.ReadInt32(47204)) == EmbeddedDataReader.ReadInt32(47208))
                    {
                        // When the clerk gives the matching answer, the record is saved and the
                        // wizard moves on. The return means later items in the list are not
                        // checked.
                        SingletonHolder015.c65b74b6c807321bdb9bcf4bd96232f9a(statusModel, EmbeddedDataReader.ReadInt32(47212));
                        SaveRecord();
                        WizardNavigator.c65b74b6c807321bdb9bcf4bd96232f9a(wizard, EmbeddedDataReader.ReadInt32(47216));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Whole years from birthDate to laterDate. The year difference drops by one when the
        /// birthday has not yet come in laterDate's year: born in June and checked in March of a
        /// year 24 years later gives 23. AddYears moves a 29 February birthday to 28 February in
        /// non-leap years, so such buyers count as a year older on 28 February.
        /// </summary>
        public static int currentAge(DateTime birthDate, DateTime laterDate)
        {
            int num = laterDate.Year - birthDate.Year;
            if (num > EmbeddedDataReader.ReadInt32(47220))
            {
                num -= Convert.ToInt32(laterDate.Date < birthDate.Date.AddYears(num));
            }
            else
            {
                // A year difference of zero or less (birthDate in the same or a later year) never
                // reaches the birthday check and gets a fixed stored value instead.
                num = EmbeddedDataReader.ReadInt32(47224);
            }
            return num;
        }

        private void ForwardMouseWheel(object sender, MouseEventArgs e)
        {
            // The cast throws InvalidCastException if a plain MouseEventArgs arrives, so this
            // handler suits only events raised with HandledMouseEventArgs.
            SingletonHolder1313.c65b74b6c807321bdb9bcf4bd96232f9a((HandledMouseEventArgs)e, EmbeddedDataReader.ReadInt32(47228) != 0);
        }

        private string GetFocusedControlText()
        {
            try
            {
                Control obj = null;
                // GetFocus gives the handle of the focused window on the calling thread, or zero
                // when none. A zero handle leaves obj null and gives the fallback text.
                IntPtr hwnd = GetFocus();
                if (InstanceHolder1272.c8cd5423c65935eecadbc313423cb9d11(hwnd, IntPtr.Zero))
                {
                    obj = SingletonHolder0032.c8cd5423c65935eecadbc313423cb9d11(hwnd);
                }

                if (obj == null)
                {
                    return EmbeddedStringReader.ReadString(19653);
                }

                // When the focused control's text has zero length, the text of its parent's parent
                // is used. If that control does not exist, the fallback text is returned.
                if (InstanceHolder069.c65b74b6c807321bdb9bcf4bd96232f9a(SingletonHolder063.c65b74b6c807321bdb9bcf4bd96232f9a(StaticHolder46.c65b74b6c807321bdb9bcf4bd96232f9a(obj))) == 0)
                {
                    if (Sentinel59.c65b74b6c807321bdb9bcf4bd96232f9a(Sentinel59.c65b74b6c807321bdb9bcf4bd96232f9a(obj)) == null)
                    {
                        return EmbeddedStringReader.ReadString(19653);
                    }
                    return SingletonHolder063.c65b74b6c807321bdb9bcf4bd96232f9a(StaticHolder46.c65b74b6c807321bdb9bcf4bd96232f9a(Sentinel59.c65b74b6c807321bdb9bcf4bd96232f9a(Sentinel59.c65b74b6c807321bdb9bcf4bd96232f9a(obj))));
                }
                return SingletonHolder063.c65b74b6c807321bdb9bcf4bd96232f9a(StaticHolder46.c65b74b6c807321bdb9bcf4bd96232f9a(obj));
            }
            catch
            {
                return EmbeddedStringReader.ReadString(19653);
            }
        }

        private bool HasQualifyingFirearm()
        {
            foreach (TempFirearm_Model current in tempFirearms)
            {
                // The result is returned on the first item that matches any of the three type
                // strings or passes the per-item check. An empty list goes straight to the final
                // return.
                if (FirearmTypeAccessor.c65b74b6c807321bdb9bcf4bd96232f9a(current) == EmbeddedStringReader.ReadString(36062)
                    || FirearmTypeAccessor.c65b74b6c807321bdb9bcf4bd96232f9a(current) == EmbeddedStringReader.ReadString(36075)
                    || FirearmTypeAccessor.c65b74b6c807321bdb9bcf4bd96232f9a(current) == EmbeddedStringReader.ReadString(150322)
                    || DefaultHolder013.c65b74b6c807321bdb9bcf4bd96232f9a(current, SentinelHolder06.c65b74b6c807321bdb9bcf4bd96232f9a(current)))
                {
                    return EmbeddedDataReader.ReadInt32(47232) != 0;
                }
            }
            return EmbeddedDataReader.ReadInt32(47236) != 0;
        }
    }
}
