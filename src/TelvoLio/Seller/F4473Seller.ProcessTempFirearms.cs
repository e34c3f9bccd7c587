/*
 * Checks the serial numbers and temporary firearms on the current form against an age that a
 * helper computes from the form, comparing it with stored thresholds and stored firearm type
 * codes. ValidateSerialNumber returns a flag for one serial. ProcessTempFirearms walks
 * tempFirearms and may prompt the user, save the record, remove a firearm, raise desktop alerts
 * and move the wizard. Both read the form's shared firearmTypes, tempFirearms, statusModel,
 * alertCount and refreshTimer fields. Smaller helpers count years between two dates, forward
 * mouse-wheel events, read the focused control's text and test whether any temporary firearm has a
 * listed type.
 */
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
        /// <summary>
        /// Starts from a stored default result and returns it at once when the age reaches the
        /// first threshold. Otherwise it can overwrite the result twice: after a warning when the
        /// age is below a second threshold, and again when the serial's type is one of two stored
        /// codes and the age is below a third threshold. The second check still runs after the
        /// first one has changed the result.
        /// </summary>
        private bool ValidateSerialNumber(AvailableSN_Model serialNumber)
        {
            // The scope carries the serial so that its MatchesSerial method can serve as the Where
            // predicate below.
            SerialMatchScopeAlt scope = new SerialMatchScopeAlt();
            scope.SerialNumber = serialNumber;
            bool result = EmbeddedDataReader.ReadInt32(47052) != 0;
            // This is the same age computation ProcessTempFirearms uses, taken from the current
            // form and a second value supplied by a helper.
            int age = InstanceHolder058.Invoke(InstanceHolder076.Invoke(currentForm), SingletonHolder0423.Invoke());
            if (age >= EmbeddedDataReader.ReadInt32(47056))
            {
                return result;
            }
            if (age < EmbeddedDataReader.ReadInt32(47060))
            {
                StaticHolder25.Invoke(EmbeddedStringReader.ReadString(21581), EmbeddedStringReader.ReadString(21550), (System.Windows.Forms.MessageBoxButtons)EmbeddedDataReader.ReadInt32(47064), (System.Windows.Forms.MessageBoxIcon)EmbeddedDataReader.ReadInt32(47068));
                result = EmbeddedDataReader.ReadInt32(47072) != 0;
            }
            // First throws InvalidOperationException when no entry of firearmTypes matches the
            // serial, so a matching type must exist before this runs.
            string typeCode = SingletonHolder0332.Invoke(firearmTypes.Where(scope.MatchesSerial).Select<ATFFirearmType_Model, Box<string>>(DelegateCache.Instance.SelectCode).First());
            if (typeCode == EmbeddedStringReader.ReadString(21411) || typeCode == EmbeddedStringReader.ReadString(21417))
            {
                if (age < EmbeddedDataReader.ReadInt32(47076))
                {
                    // The warning text embeds the serial so the user can see which entry caused
                    // it.
                    StaticHolder25.Invoke(EmbeddedStringReader.ReadString(149496) + SingletonHolder129.Invoke(scope.SerialNumber) + EmbeddedStringReader.ReadString(149609), EmbeddedStringReader.ReadString(21550), (System.Windows.Forms.MessageBoxButtons)EmbeddedDataReader.ReadInt32(47080), (System.Windows.Forms.MessageBoxIcon)EmbeddedDataReader.ReadInt32(47084));
                    result = EmbeddedDataReader.ReadInt32(47088) != 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Compares the form's age with stored thresholds. At or above the first it does nothing.
        /// Below the second it handles the whole form in one step and returns. Otherwise it checks
        /// each temporary firearm whose type is one of two stored codes against a third threshold.
        /// With autoRemove true that case acts without asking; with it false it prompts and stops
        /// at the first accepted prompt.
        /// </summary>
        private void ProcessTempFirearms(bool autoRemove = false)
        {
            int age = InstanceHolder058.Invoke(InstanceHolder076.Invoke(currentForm), SingletonHolder0423.Invoke());
            if (age >= EmbeddedDataReader.ReadInt32(47092))
            {
                return;
            }
            if (age < EmbeddedDataReader.ReadInt32(47096))
            {
                // Only the reply equal to the stored value takes the save-and-navigate path; any
                // other reply falls through to the alert branch below.
                if ((int)StaticHolder25.Invoke(EmbeddedStringReader.ReadString(149612), EmbeddedStringReader.ReadString(21550), (System.Windows.Forms.MessageBoxButtons)EmbeddedDataReader.ReadInt32(47100), (System.Windows.Forms.MessageBoxIcon)EmbeddedDataReader.ReadInt32(47104)) == EmbeddedDataReader.ReadInt32(47108))
                {
                    InstanceHolder046.Invoke(statusModel, EmbeddedStringReader.ReadString(149896));
                    SingletonHolder015.Invoke(statusModel, EmbeddedDataReader.ReadInt32(47112));
                    SaveRecord();
                    BindGrids();
                    InstanceHolder103.Invoke(refreshTimer);
                    DefaultHolder015.Invoke(NavigationPage, (eWizardButtonState)EmbeddedDataReader.ReadInt32(47116));
                    WizardNavigator.Invoke(wizard, EmbeddedDataReader.ReadInt32(47120));
                    return;
                }
                // The data access object is disposed when this block ends, before the grids are
                // rebound.
                using (DataAccess dataAccess = Sentinel16.Invoke())
                {
                    if (SingletonHolder0352.Invoke(dataAccess, KeyHolder.Invoke(currentForm)))
                    {
                        // alertCount grows with each alert raised here and in the loop below, and
                        // it is passed along with each alert's text.
                        alertCount += EmbeddedDataReader.ReadInt32(47124);
                        // The message is built from five slots: three stored fragments interleaved
                        // with two values read from the current form.
                        string[] parts = new string[EmbeddedDataReader.ReadInt32(47128)];
                        parts[EmbeddedDataReader.ReadInt32(47132)] = EmbeddedStringReader.ReadString(149963);
                        parts[EmbeddedDataReader.ReadInt32(47136)] = FieldValueReader.Invoke(currentForm);
                        parts[EmbeddedDataReader.ReadInt32(47140)] = EmbeddedStringReader.ReadString(1266);
                        parts[EmbeddedDataReader.ReadInt32(47144)] = SingletonHolder1253.Invoke(currentForm);
                        parts[EmbeddedDataReader.ReadInt32(47148)] = EmbeddedStringReader.ReadString(149982);
                        DefaultHolder004.Invoke(InstanceHolder0902.Invoke(string.Concat(parts), alertCount, EmbeddedDataReader.ReadInt32(47152), EmbeddedDataReader.ReadInt32(47156), (eDesktopAlertColor)EmbeddedDataReader.ReadInt32(47160), (eAlertPosition)EmbeddedDataReader.ReadInt32(47164)));
                    }
                }
                // Runs whether or not an alert was raised, so this path also refreshes and
                // navigates.
                BindGrids();
                InstanceHolder103.Invoke(refreshTimer);
                DefaultHolder015.Invoke(NavigationPage, (eWizardButtonState)EmbeddedDataReader.ReadInt32(47168));
                WizardNavigator.Invoke(wizard, EmbeddedDataReader.ReadInt32(47172));
                return;
            }
            foreach (TempFirearm_Model firearm in tempFirearms)
            {
                // A new context for each firearm gives MatchesFirearmType the firearm to compare,
                // and First throws if no type matches.
                FirearmContext context = new FirearmContext();
                context.Firearm = firearm;
                string typeDescription = SingletonHolder0332.Invoke(firearmTypes.Where(context.MatchesFirearmType).Select<ATFFirearmType_Model, Box<string>>(DelegateCache.Instance.SelectCode).First());
                // Firearms whose type code is neither stored code are skipped with no action.
                if (typeDescription != EmbeddedStringReader.ReadString(21411) && typeDescription != EmbeddedStringReader.ReadString(21417))
                {
                    continue;
                }
                if (age < EmbeddedDataReader.ReadInt32(47176))
                {
                    if (autoRemove)
                    {
                        using (DataAccess dataAccess = Sentinel16.Invoke())
                        {
                            // Passes a value taken from the firearm to a data-access call. The
                            // temp grid is then reloaded and an alert names the firearm's type.
                            SingletonHolder050.Invoke(dataAccess, SentinelHolder06.Invoke(context.Firearm));
                        }
                        LoadTempFirearmGrid();
                        alertCount += EmbeddedDataReader.ReadInt32(47180);
                        DefaultHolder004.Invoke(InstanceHolder0902.Invoke(EmbeddedStringReader.ReadString(150051) + FirearmTypeAccessor.Invoke(context.Firearm) + EmbeddedStringReader.ReadString(150128), alertCount, EmbeddedDataReader.ReadInt32(47184), EmbeddedDataReader.ReadInt32(47188), (eDesktopAlertColor)EmbeddedDataReader.ReadInt32(47192), (eAlertPosition)EmbeddedDataReader.ReadInt32(47196)));
                    }
                    else if ((int)StaticHolder25.Invoke(EmbeddedStringReader.ReadString(149496) + FirearmTypeAccessor.Invoke(context.Firearm) + EmbeddedStringReader.ReadString(150207), EmbeddedStringReader.ReadString(21550), (System.Windows.Forms.MessageBoxButtons)EmbeddedDataReader.ReadInt32(47200), (System.Windows.Forms.MessageBoxIcon)EmbeddedDataReader.ReadInt32(47204)) == EmbeddedDataReader.ReadInt32(47208))
                    {
                        // Accepting the prompt saves the record and moves the wizard, and the
                        // return ends the loop so later firearms are not checked.
                        SingletonHolder015.Invoke(statusModel, EmbeddedDataReader.ReadInt32(47212));
                        SaveRecord();
                        WizardNavigator.Invoke(wizard, EmbeddedDataReader.ReadInt32(47216));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Counts whole years by reducing the raw year difference by one when laterDate falls
        /// before the anniversary of birthDate. For example, if birthDate is twenty years earlier
        /// and one day later in the calendar, the difference of 20 becomes 19. Any difference not
        /// above the stored threshold is replaced by a stored value.
        /// </summary>
        public static int currentAge(DateTime birthDate, DateTime laterDate)
        {
            int num = laterDate.Year - birthDate.Year;
            if (num > EmbeddedDataReader.ReadInt32(47220))
            {
                // Convert.ToInt32 turns the comparison into 1 or 0, so at most one year is
                // subtracted. AddYears maps a 29 February birth date to 28 February in a non-leap
                // year.
                num -= Convert.ToInt32(laterDate.Date < birthDate.Date.AddYears(num));
            }
            else
            {
                num = EmbeddedDataReader.ReadInt32(47224);
            }
            return num;
        }

        private void ForwardMouseWheel(object sender, MouseEventArgs e)
        {
            // The cast needs the event to arrive as HandledMouseEventArgs; any other
            // MouseEventArgs throws InvalidCastException.
            SingletonHolder1313.Invoke((HandledMouseEventArgs)e, EmbeddedDataReader.ReadInt32(47228) != 0);
        }

        /// <summary>
        /// Finds the control that owns the native focus handle and returns its text. It returns a
        /// stored fallback string when no control is found or when any exception occurs.
        /// </summary>
        private string GetFocusedControlText()
        {
            try
            {
                Control obj = null;
                // GetFocus returns the handle with keyboard focus for the calling thread, or zero
                // when there is none, so the handle is compared with IntPtr.Zero before it is
                // mapped.
                IntPtr hwnd = GetFocus();
                if (InstanceHolder1272.Invoke(hwnd, IntPtr.Zero))
                {
                    obj = SingletonHolder0032.Invoke(hwnd);
                }

                if (obj == null)
                {
                    return EmbeddedStringReader.ReadString(19653);
                }

                // When the focused control's text measures zero, the text of the control reached
                // by applying the same helper twice is used instead, with the fallback if that
                // control is null.
                if (InstanceHolder069.Invoke(SingletonHolder063.Invoke(StaticHolder46.Invoke(obj))) == 0)
                {
                    if (Sentinel59.Invoke(Sentinel59.Invoke(obj)) == null)
                    {
                        return EmbeddedStringReader.ReadString(19653);
                    }
                    return SingletonHolder063.Invoke(StaticHolder46.Invoke(Sentinel59.Invoke(Sentinel59.Invoke(obj))));
                }
                return SingletonHolder063.Invoke(StaticHolder46.Invoke(obj));
            }
            catch
            {
                return EmbeddedStringReader.ReadString(19653);
            }
        }

        /// <summary>
        /// Returns the first stored flag as soon as any temporary firearm's type equals one of
        /// three stored strings or the firearm passes a helper check. An empty list or no match
        /// returns the second flag.
        /// </summary>
        private bool HasQualifyingFirearm()
        {
            foreach (TempFirearm_Model current in tempFirearms)
            {
                // The helper check runs only when none of the three string comparisons matched,
                // because || short-circuits.
                if (FirearmTypeAccessor.Invoke(current) == EmbeddedStringReader.ReadString(36062)
                    || FirearmTypeAccessor.Invoke(current) == EmbeddedStringReader.ReadString(36075)
                    || FirearmTypeAccessor.Invoke(current) == EmbeddedStringReader.ReadString(150322)
                    || DefaultHolder013.Invoke(current, SentinelHolder06.Invoke(current)))
                {
                    return EmbeddedDataReader.ReadInt32(47232) != 0;
                }
            }
            return EmbeddedDataReader.ReadInt32(47236) != 0;
        }
    }
}
