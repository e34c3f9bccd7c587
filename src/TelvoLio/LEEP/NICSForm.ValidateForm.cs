/*
 * ValidateForm turns the state of currentForm, plus one NICS_ID_Model row fetched through
 * dataAccess, into a series of AppendFieldAsync calls keyed by NICS_ID. Each call passes a
 * StringTable label, an elementType cast from a ResourceBlob integer, and a value. It shares the
 * alertCount field with the rest of the partial class, bumping it before each alert built by
 * InstanceHolder128.Call and passed to SelfHolder051. Control runs in a fixed order: a branch on
 * Sentinel079's value, an alert check on InstanceHolder1173, then one of two rule sets chosen by a
 * string comparison, and finally two checks that run after either set.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSForm : OfficeForm
    {
        /// <summary>
        /// Returns nothing, so its only effect is the AppendFieldAsync calls and alerts it
        /// triggers. Calling it again re-issues the same calls and bumps alertCount again.
        /// </summary>
        private void ValidateForm(string NICS_ID)
        {
            // The row is fetched once here and read in both branches below through
            // InstanceHolder0112 and Sentinel110. Its lookup key comes from currentForm via
            // SingletonHolder29, not from NICS_ID.
            NICS_ID_Model row = SingletonHolder732.Invoke(dataAccess, SingletonHolder29.Invoke(currentForm));
            // The branch depends on InstanceHolder0872.Call over Sentinel079's value. When that
            // call is false, the value itself is appended as a field. When it is true, a field
            // with an empty value is appended instead and InstanceHolder070.Call runs.
            if (!InstanceHolder0872.Call(Sentinel079.Invoke(currentForm)))
            {
                // Exactly one of these two appends runs. They share a StringTable label but differ
                // in elementType and value, chosen by a strict greater-than against a ResourceBlob
                // threshold, so a number equal to the threshold takes the else path.
                if (InstanceHolder030.Invoke(InstanceHolder1043.Invoke(Sentinel079.Invoke(currentForm))) > ResourceBlob.ReadInt32(32992))
                {
                    AppendFieldAsync(NICS_ID, StringTable.GetString(50208), (elementType)ResourceBlob.ReadInt32(32996), StringTable.GetString(50225));
                }
                else
                {
                    AppendFieldAsync(NICS_ID, StringTable.GetString(50208), (elementType)ResourceBlob.ReadInt32(33000), StringTable.GetString(43343));
                }
                // Appends Sentinel079's value itself, after the threshold-based append above,
                // whichever way that comparison went.
                AppendFieldAsync(NICS_ID, StringTable.GetString(50230), (elementType)ResourceBlob.ReadInt32(33004), Sentinel079.Invoke(currentForm));
                // The comparison is strict, so when InstanceHolder0112 of the row equals the
                // threshold, no row fields are appended and an alert is raised instead. The other
                // branch repeats this test with thresholds read from different ResourceBlob
                // offsets.
                if (InstanceHolder0112.Invoke(row) > ResourceBlob.ReadInt32(33008))
                {
                    AppendFieldAsync(NICS_ID, StringTable.GetString(50208), (elementType)ResourceBlob.ReadInt32(33012), Sentinel110.Invoke(row));
                    AppendFieldAsync(NICS_ID, StringTable.GetString(50230), (elementType)ResourceBlob.ReadInt32(33016), InstanceHolder068.Invoke(currentForm));
                }
                else
                {
                    // alertCount is a field that this method never resets, so it keeps growing
                    // with every alert across calls. It is incremented before the alert is built,
                    // so the alert receives the updated count.
                    alertCount += ResourceBlob.ReadInt32(33020);
                    SelfHolder051.Invoke(InstanceHolder128.Call(StringTable.GetString(50247), alertCount, ResourceBlob.ReadInt32(33024), ResourceBlob.ReadInt32(33028), (eDesktopAlertColor)ResourceBlob.ReadInt32(33032), (eAlertPosition)ResourceBlob.ReadInt32(33036)));
                }
            }
            else
            {
                // In this branch the field's value is an empty string rather than a value from the
                // form.
                AppendFieldAsync(NICS_ID, StringTable.GetString(50372), (elementType)ResourceBlob.ReadInt32(33040), "");
                // Runs before the row test, so it happens whether or not the row check below
                // passes.
                InstanceHolder070.Call(ResourceBlob.ReadInt32(33044));
                if (InstanceHolder0112.Invoke(row) > ResourceBlob.ReadInt32(33048))
                {
                    AppendFieldAsync(NICS_ID, StringTable.GetString(50208), (elementType)ResourceBlob.ReadInt32(33052), Sentinel110.Invoke(row));
                    AppendFieldAsync(NICS_ID, StringTable.GetString(50230), (elementType)ResourceBlob.ReadInt32(33056), InstanceHolder068.Invoke(currentForm));
                }
                else
                {
                    alertCount += ResourceBlob.ReadInt32(33060);
                    SelfHolder051.Invoke(InstanceHolder128.Call(StringTable.GetString(50247), alertCount, ResourceBlob.ReadInt32(33064), ResourceBlob.ReadInt32(33068), (eDesktopAlertColor)ResourceBlob.ReadInt32(33072), (eAlertPosition)ResourceBlob.ReadInt32(33076)));
                }
            }
            // Runs after either branch above, so this alert can fire in the same call as a branch
            // alert. In that case alertCount is bumped once for each alert.
            if (InstanceHolder1173.Invoke(currentForm) == ResourceBlob.ReadInt32(33080))
            {
                alertCount += ResourceBlob.ReadInt32(33084);
                SelfHolder051.Invoke(InstanceHolder128.Call(StringTable.GetString(50471), alertCount, ResourceBlob.ReadInt32(33088), ResourceBlob.ReadInt32(33092), (eDesktopAlertColor)ResourceBlob.ReadInt32(33096), (eAlertPosition)ResourceBlob.ReadInt32(33100)));
            }
            // The left side starts from InstanceHolder1263.Call() and passes through
            // SingletonHolder272, SelfHolder121 (with a ResourceBlob integer), InstanceHolder004
            // (with a StringTable entry) and InstanceHolder0683. SelfHolder110 then compares the
            // result with another StringTable entry. The first rule set tests InstanceHolder0763,
            // InstanceHolder0692 and InstanceHolder0023, while the second tests only the last two.
            if (SelfHolder110.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(InstanceHolder1263.Call()), ResourceBlob.ReadInt32(33104)), StringTable.GetString(20715))), StringTable.GetString(43628)))
            {
                // The checks in this set are separate if statements, not an else-if chain. Several
                // can match, and each match appends its own field with an empty value.
                if (InstanceHolder0763.Invoke(currentForm) == ResourceBlob.ReadInt32(33108))
                {
                    // Both values must be exactly zero, compared against the literal 0 rather than
                    // a ResourceBlob constant.
                    if (InstanceHolder1173.Invoke(currentForm) == 0 && SingletonHolder442.Invoke(currentForm) == 0)
                    {
                        AppendFieldAsync(NICS_ID, StringTable.GetString(50701), (elementType)ResourceBlob.ReadInt32(33112), "");
                    }
                }
                if (InstanceHolder0692.Invoke(currentForm) == ResourceBlob.ReadInt32(33116))
                {
                    if (InstanceHolder1173.Invoke(currentForm) == 0)
                    {
                        if (SingletonHolder442.Invoke(currentForm) == 0)
                        {
                            AppendFieldAsync(NICS_ID, StringTable.GetString(50718), (elementType)ResourceBlob.ReadInt32(33120), "");
                        }
                    }
                }
                if (InstanceHolder0023.Invoke(currentForm) == ResourceBlob.ReadInt32(33124))
                {
                    if (InstanceHolder1173.Invoke(currentForm) == 0)
                    {
                        if (SingletonHolder442.Invoke(currentForm) == 0)
                        {
                            AppendFieldAsync(NICS_ID, StringTable.GetString(50735), (elementType)ResourceBlob.ReadInt32(33128), "");
                        }
                    }
                }
                // These three checks pair each form value with InstanceHolder1173 alone. The first
                // three instead required both InstanceHolder1173 and SingletonHolder442 to be
                // zero.
                if (InstanceHolder0763.Invoke(currentForm) == ResourceBlob.ReadInt32(33132))
                {
                    if (InstanceHolder1173.Invoke(currentForm) == ResourceBlob.ReadInt32(33136))
                    {
                        AppendFieldAsync(NICS_ID, StringTable.GetString(50752), (elementType)ResourceBlob.ReadInt32(33140), "");
                    }
                }
                if (InstanceHolder0692.Invoke(currentForm) == ResourceBlob.ReadInt32(33144))
                {
                    if (InstanceHolder1173.Invoke(currentForm) == ResourceBlob.ReadInt32(33148))
                    {
                        AppendFieldAsync(NICS_ID, StringTable.GetString(50769), (elementType)ResourceBlob.ReadInt32(33152), "");
                    }
                }
                if (InstanceHolder0023.Invoke(currentForm) == ResourceBlob.ReadInt32(33156))
                {
                    if (InstanceHolder1173.Invoke(currentForm) == ResourceBlob.ReadInt32(33160))
                    {
                        AppendFieldAsync(NICS_ID, StringTable.GetString(50786), (elementType)ResourceBlob.ReadInt32(33164), "");
                    }
                }
                // The last three checks pair each form value with SingletonHolder442 instead. The
                // && form and the nested form used for InstanceHolder0023 behave the same.
                if (InstanceHolder0763.Invoke(currentForm) == ResourceBlob.ReadInt32(33168) && SingletonHolder442.Invoke(currentForm) == ResourceBlob.ReadInt32(33172))
                {
                    AppendFieldAsync(NICS_ID, StringTable.GetString(50803), (elementType)ResourceBlob.ReadInt32(33176), "");
                }
                if (InstanceHolder0692.Invoke(currentForm) == ResourceBlob.ReadInt32(33180) && SingletonHolder442.Invoke(currentForm) == ResourceBlob.ReadInt32(33184))
                {
                    AppendFieldAsync(NICS_ID, StringTable.GetString(50820), (elementType)ResourceBlob.ReadInt32(33188), "");
                }
                if (InstanceHolder0023.Invoke(currentForm) == ResourceBlob.ReadInt32(33192))
                {
                    if (SingletonHolder442.Invoke(currentForm) == ResourceBlob.ReadInt32(33196))
                    {
                        AppendFieldAsync(NICS_ID, StringTable.GetString(50837), (elementType)ResourceBlob.ReadInt32(33200), "");
                    }
                }
            }
            else
            {
                // The same StringTable labels appear here under different conditions than in the
                // first set. For example, the label first tied to the InstanceHolder0763 zero
                // check is tied here to the InstanceHolder0692 zero check.
                if (InstanceHolder0692.Invoke(currentForm) == ResourceBlob.ReadInt32(33204))
                {
                    if (InstanceHolder1173.Invoke(currentForm) == 0)
                    {
                        if (SingletonHolder442.Invoke(currentForm) == 0)
                        {
                            AppendFieldAsync(NICS_ID, StringTable.GetString(50701), (elementType)ResourceBlob.ReadInt32(33208), "");
                        }
                    }
                }
                if (InstanceHolder0023.Invoke(currentForm) == ResourceBlob.ReadInt32(33212) && InstanceHolder1173.Invoke(currentForm) == 0)
                {
                    if (SingletonHolder442.Invoke(currentForm) == 0)
                    {
                        AppendFieldAsync(NICS_ID, StringTable.GetString(50718), (elementType)ResourceBlob.ReadInt32(33216), "");
                    }
                }
                if (InstanceHolder0692.Invoke(currentForm) == ResourceBlob.ReadInt32(33220) && InstanceHolder1173.Invoke(currentForm) == ResourceBlob.ReadInt32(33224))
                {
                    AppendFieldAsync(NICS_ID, StringTable.GetString(50735), (elementType)ResourceBlob.ReadInt32(33228), "");
                }
                if (InstanceHolder0023.Invoke(currentForm) == ResourceBlob.ReadInt32(33232))
                {
                    if (InstanceHolder1173.Invoke(currentForm) == ResourceBlob.ReadInt32(33236))
                    {
                        AppendFieldAsync(NICS_ID, StringTable.GetString(50854), (elementType)ResourceBlob.ReadInt32(33240), "");
                    }
                }
                if (InstanceHolder0692.Invoke(currentForm) == ResourceBlob.ReadInt32(33244))
                {
                    if (SingletonHolder442.Invoke(currentForm) == ResourceBlob.ReadInt32(33248))
                    {
                        AppendFieldAsync(NICS_ID, StringTable.GetString(50752), (elementType)ResourceBlob.ReadInt32(33252), "");
                    }
                }
                if (InstanceHolder0023.Invoke(currentForm) == ResourceBlob.ReadInt32(33256))
                {
                    if (SingletonHolder442.Invoke(currentForm) == ResourceBlob.ReadInt32(33260))
                    {
                        AppendFieldAsync(NICS_ID, StringTable.GetString(50769), (elementType)ResourceBlob.ReadInt32(33264), "");
                    }
                }
                if (!InstanceHolder0872.Call(SelfHolder026.Invoke(currentForm)))
                {
                    AppendFieldAsync(NICS_ID, StringTable.GetString(50871), (elementType)ResourceBlob.ReadInt32(33268), SelfHolder026.Invoke(currentForm));
                }
            }
            // Runs after whichever rule set was chosen. When InstanceHolder0872.Call is false for
            // SelfHolder026's value, that value itself is appended.
            if (!InstanceHolder0872.Call(SelfHolder026.Invoke(currentForm)))
            {
                AppendFieldAsync(NICS_ID, StringTable.GetString(50871), (elementType)ResourceBlob.ReadInt32(33272), SelfHolder026.Invoke(currentForm));
            }
            // Uses the same pattern for SharedHolder098's value and is the last step of the
            // method.
            if (!InstanceHolder0872.Call(SharedHolder098.Invoke(currentForm)))
            {
                AppendFieldAsync(NICS_ID, StringTable.GetString(50888), (elementType)ResourceBlob.ReadInt32(33276), SharedHolder098.Invoke(currentForm));
            }
        }
    }
}
