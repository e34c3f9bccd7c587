/*
 * Checks the form held in currentForm and pushes the results to the page through
 * ExecuteScriptAsync, one call per target with a script name, an element type and a value.
 * ValidateNicsRecord first reads a page state from htmlModels and returns early unless two guards
 * pass. It then takes one of two branches, chosen by a text value on the form, and in each it
 * either writes the model's data to the page or raises a desktop alert. A later alert depends on a
 * separate check of the form. A setting string then picks one of two rule sets that compare form
 * values with constants. The method ends by writing two more values and calling InstanceHolder0413
 * on an htmlModels entry.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using PdfExport;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSForm : OfficeForm
    {
        /// <summary>
        /// Reads this.currentForm, this.dataAccess, this.htmlModels and this.alertCount, and
        /// changes only alertCount among these fields. Any early return skips every write below,
        /// including the final InstanceHolder0413 call.
        /// </summary>
        private void ValidateNicsRecord()
        {
            var form = this.currentForm;
            // nicsIdModel is looked up through dataAccess with a key taken from the form, and only
            // its InstanceHolder0112 value and Sentinel110 value are used later.
            var nicsIdModel = SingletonHolder732.Invoke(this.dataAccess, SingletonHolder29.Invoke(form));
            // pageState comes from an htmlModels entry at an index read from ResourceBlob, and it
            // is used only by the guard below.
            var pageState = SharedHolder111.Invoke(SharedHolder059.Invoke(this.htmlModels, ResourceBlob.ReadInt32(32304)));
            // When Sentinel026 rejects pageState against the string, nothing is written, no alert
            // is shown and alertCount is left unchanged.
            if (!Sentinel026.Execute(pageState, StringTable.Get(50179)))
            {
                return;
            }
            // This second guard uses a different htmlModels entry from pageState, and a true
            // result from SharedHolder126 also ends the method before any script runs.
            if (SharedHolder126.Invoke(SharedHolder059.Invoke(this.htmlModels, ResourceBlob.ReadInt32(32308))))
            {
                return;
            }

            // The branch depends on InstanceHolder0872's result for Sentinel079(form). In both
            // arms, the InstanceHolder0112(nicsIdModel) check then decides between writing to the
            // page and raising an alert.
            if (!InstanceHolder0872.Execute(Sentinel079.Invoke(form)))
            {
                var nameLength = InstanceHolder030.Invoke(InstanceHolder1043.Invoke(Sentinel079.Invoke(form)));
                // nameLength picks which element type and which string go to script 50208, and the
                // same script name is used in both cases.
                if (nameLength > ResourceBlob.ReadInt32(32312))
                {
                    this.ExecuteScriptAsync(StringTable.Get(50208), (elementType)ResourceBlob.ReadInt32(32316), StringTable.Get(50225));
                }
                else
                {
                    this.ExecuteScriptAsync(StringTable.Get(50208), (elementType)ResourceBlob.ReadInt32(32320), StringTable.Get(43343));
                }
                // The Sentinel079 value itself is written after the 50208 call.
                this.ExecuteScriptAsync(StringTable.Get(50230), (elementType)ResourceBlob.ReadInt32(32324), Sentinel079.Invoke(form));
                // When the model value passes the threshold, its Sentinel110 value and the form's
                // InstanceHolder068 value are written. Otherwise an alert takes their place.
                if (InstanceHolder0112.Invoke(nicsIdModel) > ResourceBlob.ReadInt32(32328))
                {
                    this.ExecuteScriptAsync(StringTable.Get(50208), (elementType)ResourceBlob.ReadInt32(32332), Sentinel110.Invoke(nicsIdModel));
                    this.ExecuteScriptAsync(StringTable.Get(50230), (elementType)ResourceBlob.ReadInt32(32336), InstanceHolder068.Invoke(form));
                }
                else
                {
                    // alertCount is a field, so it keeps growing across calls, and its new value
                    // is the second argument to InstanceHolder128.Execute.
                    this.alertCount += ResourceBlob.ReadInt32(32340);
                    var alert = InstanceHolder128.Execute(StringTable.Get(50247), this.alertCount, ResourceBlob.ReadInt32(32344), ResourceBlob.ReadInt32(32348), (eDesktopAlertColor)ResourceBlob.ReadInt32(32352), (eAlertPosition)ResourceBlob.ReadInt32(32356));
                    SelfHolder051.Invoke(alert);
                }
            }
            else
            {
                // This arm sends an empty value to script 50372 and does not write Sentinel079.
                this.ExecuteScriptAsync(StringTable.Get(50372), (elementType)ResourceBlob.ReadInt32(32360), "");
                InstanceHolder070.Execute(ResourceBlob.ReadInt32(32364));
                if (InstanceHolder0112.Invoke(nicsIdModel) > ResourceBlob.ReadInt32(32368))
                {
                    this.ExecuteScriptAsync(StringTable.Get(50208), (elementType)ResourceBlob.ReadInt32(32372), Sentinel110.Invoke(nicsIdModel));
                    this.ExecuteScriptAsync(StringTable.Get(50230), (elementType)ResourceBlob.ReadInt32(32376), InstanceHolder068.Invoke(form));
                }
                else
                {
                    this.alertCount += ResourceBlob.ReadInt32(32380);
                    var alert = InstanceHolder128.Execute(StringTable.Get(50247), this.alertCount, ResourceBlob.ReadInt32(32384), ResourceBlob.ReadInt32(32388), (eDesktopAlertColor)ResourceBlob.ReadInt32(32392), (eAlertPosition)ResourceBlob.ReadInt32(32396));
                    SelfHolder051.Invoke(alert);
                }
            }

            // This check does not depend on the branch above, so one call can raise two alerts and
            // add to alertCount twice.
            if (InstanceHolder1173.Invoke(form) == ResourceBlob.ReadInt32(32400))
            {
                this.alertCount += ResourceBlob.ReadInt32(32404);
                var alert = InstanceHolder128.Execute(StringTable.Get(50471), this.alertCount, ResourceBlob.ReadInt32(32408), ResourceBlob.ReadInt32(32412), (eDesktopAlertColor)ResourceBlob.ReadInt32(32416), (eAlertPosition)ResourceBlob.ReadInt32(32420));
                SelfHolder051.Invoke(alert);
            }

            // settingValue is read through a chain that ends with a lookup keyed by string 20715,
            // and it is compared once to choose the rule set.
            var settingValue = InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(InstanceHolder1263.Execute()), ResourceBlob.ReadInt32(32424)), StringTable.Get(20715)));
            // Each rule in both sets tests one of InstanceHolder0763, InstanceHolder0692 or
            // InstanceHolder0023 against a constant, combined with InstanceHolder1173 or
            // SingletonHolder442. For example, script 50701 runs here only when
            // InstanceHolder0763(form) matches its constant and both other getters return 0.
            if (SelfHolder110.Execute(settingValue, StringTable.Get(43628)))
            {
                if (InstanceHolder0763.Invoke(form) == ResourceBlob.ReadInt32(32428))
                {
                    if (InstanceHolder1173.Invoke(form) == 0)
                    {
                        if (SingletonHolder442.Invoke(form) == 0)
                        {
                            this.ExecuteScriptAsync(StringTable.Get(50701), (elementType)ResourceBlob.ReadInt32(32432), "");
                        }
                    }
                }
                // A single && expression that requires the same three conditions as the nested ifs
                // around it.
                if (InstanceHolder0692.Invoke(form) == ResourceBlob.ReadInt32(32436) && InstanceHolder1173.Invoke(form) == 0 && SingletonHolder442.Invoke(form) == 0)
                {
                    this.ExecuteScriptAsync(StringTable.Get(50718), (elementType)ResourceBlob.ReadInt32(32440), "");
                }
                if (InstanceHolder0023.Invoke(form) == ResourceBlob.ReadInt32(32444))
                {
                    if (InstanceHolder1173.Invoke(form) == 0)
                    {
                        if (SingletonHolder442.Invoke(form) == 0)
                        {
                            this.ExecuteScriptAsync(StringTable.Get(50735), (elementType)ResourceBlob.ReadInt32(32448), "");
                        }
                    }
                }
                // From here on, InstanceHolder1173 is compared with a constant read from
                // ResourceBlob rather than with zero.
                if (InstanceHolder0763.Invoke(form) == ResourceBlob.ReadInt32(32452) && InstanceHolder1173.Invoke(form) == ResourceBlob.ReadInt32(32456))
                {
                    this.ExecuteScriptAsync(StringTable.Get(50752), (elementType)ResourceBlob.ReadInt32(32460), "");
                }
                if (InstanceHolder0692.Invoke(form) == ResourceBlob.ReadInt32(32464))
                {
                    if (InstanceHolder1173.Invoke(form) == ResourceBlob.ReadInt32(32468))
                    {
                        this.ExecuteScriptAsync(StringTable.Get(50769), (elementType)ResourceBlob.ReadInt32(32472), "");
                    }
                }
                if (InstanceHolder0023.Invoke(form) == ResourceBlob.ReadInt32(32476))
                {
                    if (InstanceHolder1173.Invoke(form) == ResourceBlob.ReadInt32(32480))
                    {
                        this.ExecuteScriptAsync(StringTable.Get(50786), (elementType)ResourceBlob.ReadInt32(32484), "");
                    }
                }
                // These last three rules test SingletonHolder442 against a constant in place of
                // InstanceHolder1173.
                if (InstanceHolder0763.Invoke(form) == ResourceBlob.ReadInt32(32488))
                {
                    if (SingletonHolder442.Invoke(form) == ResourceBlob.ReadInt32(32492))
                    {
                        this.ExecuteScriptAsync(StringTable.Get(50803), (elementType)ResourceBlob.ReadInt32(32496), "");
                    }
                }
                if (InstanceHolder0692.Invoke(form) == ResourceBlob.ReadInt32(32500))
                {
                    if (SingletonHolder442.Invoke(form) == ResourceBlob.ReadInt32(32504))
                    {
                        this.ExecuteScriptAsync(StringTable.Get(50820), (elementType)ResourceBlob.ReadInt32(32508), "");
                    }
                }
                if (InstanceHolder0023.Invoke(form) == ResourceBlob.ReadInt32(32512))
                {
                    if (SingletonHolder442.Invoke(form) == ResourceBlob.ReadInt32(32516))
                    {
                        this.ExecuteScriptAsync(StringTable.Get(50837), (elementType)ResourceBlob.ReadInt32(32520), "");
                    }
                }
            }
            else
            {
                // This set uses some of the same script names, 50701 to 50769, but with a
                // different getter for each. Script 50701 now depends on InstanceHolder0692 rather
                // than InstanceHolder0763.
                if (InstanceHolder0692.Invoke(form) == ResourceBlob.ReadInt32(32524))
                {
                    if (InstanceHolder1173.Invoke(form) == 0)
                    {
                        if (SingletonHolder442.Invoke(form) == 0)
                        {
                            this.ExecuteScriptAsync(StringTable.Get(50701), (elementType)ResourceBlob.ReadInt32(32528), "");
                        }
                    }
                }
                if (InstanceHolder0023.Invoke(form) == ResourceBlob.ReadInt32(32532) && InstanceHolder1173.Invoke(form) == 0 && SingletonHolder442.Invoke(form) == 0)
                {
                    this.ExecuteScriptAsync(StringTable.Get(50718), (elementType)ResourceBlob.ReadInt32(32536), "");
                }
                if (InstanceHolder0692.Invoke(form) == ResourceBlob.ReadInt32(32540))
                {
                    if (InstanceHolder1173.Invoke(form) == ResourceBlob.ReadInt32(32544))
                    {
                        this.ExecuteScriptAsync(StringTable.Get(50735), (elementType)ResourceBlob.ReadInt32(32548), "");
                    }
                }
                if (InstanceHolder0023.Invoke(form) == ResourceBlob.ReadInt32(32552))
                {
                    if (InstanceHolder1173.Invoke(form) == ResourceBlob.ReadInt32(32556))
                    {
                        // Script 50854 appears only in this set.
                        this.ExecuteScriptAsync(StringTable.Get(50854), (elementType)ResourceBlob.ReadInt32(32560), "");
                    }
                }
                if (InstanceHolder0692.Invoke(form) == ResourceBlob.ReadInt32(32564))
                {
                    if (SingletonHolder442.Invoke(form) == ResourceBlob.ReadInt32(32568))
                    {
                        this.ExecuteScriptAsync(StringTable.Get(50752), (elementType)ResourceBlob.ReadInt32(32572), "");
                    }
                }
                if (InstanceHolder0023.Invoke(form) == ResourceBlob.ReadInt32(32576))
                {
                    if (SingletonHolder442.Invoke(form) == ResourceBlob.ReadInt32(32580))
                    {
                        this.ExecuteScriptAsync(StringTable.Get(50769), (elementType)ResourceBlob.ReadInt32(32584), "");
                    }
                }
                // This write of SelfHolder026 happens only in this set, before the common write of
                // the same value below.
                if (!InstanceHolder0872.Execute(SelfHolder026.Invoke(form)))
                {
                    this.ExecuteScriptAsync(StringTable.Get(50871), (elementType)ResourceBlob.ReadInt32(32588), SelfHolder026.Invoke(form));
                }
            }

            // This runs whichever rule set was taken, and the element type comes from a different
            // ResourceBlob offset than the write above.
            if (!InstanceHolder0872.Execute(SelfHolder026.Invoke(form)))
            {
                this.ExecuteScriptAsync(StringTable.Get(50871), (elementType)ResourceBlob.ReadInt32(32592), SelfHolder026.Invoke(form));
            }
            if (!InstanceHolder0872.Execute(SharedHolder098.Invoke(form)))
            {
                this.ExecuteScriptAsync(StringTable.Get(50888), (elementType)ResourceBlob.ReadInt32(32596), SharedHolder098.Invoke(form));
            }
            // The second argument is true when the integer read from ResourceBlob is nonzero. This
            // call is reached only when both guards at the top have passed.
            InstanceHolder0413.Invoke(SharedHolder059.Invoke(this.htmlModels, ResourceBlob.ReadInt32(32600)), ResourceBlob.ReadInt32(32604) != 0);
        }
    }
}
