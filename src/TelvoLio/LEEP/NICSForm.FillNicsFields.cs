/*
 * Pushes values read from currentForm into HTML fields, using two parallel paths that choose
 * values the same way. FillNicsFields sends values through ExecuteScriptAsync, but only when two
 * checks on htmlModels entries pass. FillFormSection sends a longer set of values through
 * AppendFieldAsync under a caption and returns at once if the caption fails InstanceHolder0872.
 * Both read currentForm and htmlModels, which are shared with the rest of the partial class. Each
 * field key comes from StringTable and each field kind is an int from ResourceBlob cast to
 * elementType.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using TelvoLio.Models;

using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSForm : OfficeForm
    {
        private void FillNicsFields()
        {
            // Both conditions gate the whole method: the first compares a transformed htmlModels
            // entry with a table string, and the second requires InstanceHolder0873's check on
            // another entry to be false; if either fails, no script runs.
            if (Sentinel026.Invoke(SharedHolder111.Invoke(SharedHolder059.Invoke(htmlModels, ResourceBlob.ReadInt32(32608))), StringTable.Get(50905)))
            {
                if (!InstanceHolder0573.Invoke(SharedHolder059.Invoke(htmlModels, ResourceBlob.ReadInt32(32612))))
                {
                    ExecuteScriptAsync(StringTable.Get(50926), (elementType)ResourceBlob.ReadInt32(32616), InstanceHolder0633.Invoke(currentForm));
                    ExecuteScriptAsync(StringTable.Get(50943), (elementType)ResourceBlob.ReadInt32(32620), SharedHolder135.Invoke(currentForm));

                    // Three-way branch on the same SelfHolder060 value: a match with the first
                    // table string sends an empty value, a ConditionHolder match sends the result
                    // of InstanceHolder126 with two stored ints, and anything else sends the value
                    // unchanged. FillFormSection repeats the same tests with the same table keys,
                    // so a change to one should be mirrored in the other.
                    if (Sentinel026.Invoke(SelfHolder060.Invoke(currentForm), StringTable.Get(46845)))
                    {
                        ExecuteScriptAsync(StringTable.Get(50960), (elementType)ResourceBlob.ReadInt32(32624), "");
                    }
                    else if (ConditionHolder.Invoke(SelfHolder060.Invoke(currentForm), StringTable.Get(49367)))
                    {
                        ExecuteScriptAsync(StringTable.Get(50977), (elementType)ResourceBlob.ReadInt32(32628), InstanceHolder126.Invoke(SelfHolder060.Invoke(currentForm), ResourceBlob.ReadInt32(32632), ResourceBlob.ReadInt32(32636)));
                    }
                    else
                    {
                        ExecuteScriptAsync(StringTable.Get(50977), (elementType)ResourceBlob.ReadInt32(32640), SelfHolder060.Invoke(currentForm));
                    }

                    // This optional field is sent only when InstanceHolder0872 returns false for
                    // its value, so nothing is written for it otherwise.
                    if (!InstanceHolder0872.Invoke(InstanceHolder1452.Invoke(currentForm)))
                    {
                        ExecuteScriptAsync(StringTable.Get(50994), (elementType)ResourceBlob.ReadInt32(32644), InstanceHolder1452.Invoke(currentForm));
                    }

                    // Runs last, after every ExecuteScriptAsync call above has been issued,
                    // passing a flag that is true exactly when the stored int is nonzero.
                    SingletonHolder34.Invoke(SharedHolder059.Invoke(htmlModels, ResourceBlob.ReadInt32(32648)), ResourceBlob.ReadInt32(32652) != 0);
                }
            }
        }

        private void FillFormSection(string caption)
        {
            // A caption that InstanceHolder0872 accepts stops the method before any field is
            // appended.
            if (InstanceHolder0872.Invoke(caption))
            {
                return;
            }

            AppendFieldAsync(caption, StringTable.Get(49293), (elementType)ResourceBlob.ReadInt32(32656), "");
            AppendFieldAsync(caption, StringTable.Get(49316), (elementType)ResourceBlob.ReadInt32(32660), InstanceHolder0633.Invoke(currentForm));
            AppendFieldAsync(caption, StringTable.Get(49333), (elementType)ResourceBlob.ReadInt32(32664), SharedHolder135.Invoke(currentForm));

            // Unlike FillNicsFields, the branches append different numbers of fields: one in the
            // first case, three in the second and two otherwise. Several of these reuse key 49376
            // with different element types, so one key can appear more than once in the output.
            if (Sentinel026.Invoke(SelfHolder060.Invoke(currentForm), StringTable.Get(46845)))
            {
                AppendFieldAsync(caption, StringTable.Get(49350), (elementType)ResourceBlob.ReadInt32(32668), "");
            }
            else if (ConditionHolder.Invoke(SelfHolder060.Invoke(currentForm), StringTable.Get(49367)))
            {
                AppendFieldAsync(caption, StringTable.Get(49376), (elementType)ResourceBlob.ReadInt32(32672), InstanceHolder126.Invoke(SelfHolder060.Invoke(currentForm), ResourceBlob.ReadInt32(32676), ResourceBlob.ReadInt32(32680)));
                AppendFieldAsync(caption, StringTable.Get(49376), (elementType)ResourceBlob.ReadInt32(32684), "");
                AppendFieldAsync(caption, StringTable.Get(49393), (elementType)ResourceBlob.ReadInt32(32688), "");
            }
            else
            {
                AppendFieldAsync(caption, StringTable.Get(49376), (elementType)ResourceBlob.ReadInt32(32692), SelfHolder060.Invoke(currentForm));
                AppendFieldAsync(caption, StringTable.Get(49376), (elementType)ResourceBlob.ReadInt32(32696), "");
            }

            if (!InstanceHolder0872.Invoke(InstanceHolder1452.Invoke(currentForm)))
            {
                AppendFieldAsync(caption, StringTable.Get(49410), (elementType)ResourceBlob.ReadInt32(32700), InstanceHolder1452.Invoke(currentForm));
            }

            // When the value matches table string 44593, table string 43513 is sent in its place;
            // any other value is sent as read.
            AppendFieldAsync(caption, StringTable.Get(49427), (elementType)ResourceBlob.ReadInt32(32704),
                Sentinel026.Invoke(InstanceHolder0463.Invoke(currentForm), StringTable.Get(44593))
                    ? StringTable.Get(43513)
                    : InstanceHolder0463.Invoke(currentForm));

            if (!InstanceHolder0872.Invoke(Sentinel017.Invoke(currentForm)))
            {
                string value = Sentinel017.Invoke(currentForm);
                // Builds a separator array whose length comes from ResourceBlob and sets one
                // stored slot to a stored character code; InstanceHolder0173 then splits the value
                // on it.
                char[] separators = new char[ResourceBlob.ReadInt32(32708)];
                separators[ResourceBlob.ReadInt32(32712)] = (char)ResourceBlob.ReadInt32(32716);
                string[] parts = InstanceHolder0173.Invoke(value, separators);

                // The comparison uses the element at one stored index, while the value sent uses
                // the element at a second stored index. Each element is passed through
                // InstanceHolder1243 with table string 1196 and an empty string before use.
                AppendFieldAsync(caption, StringTable.Get(49444), (elementType)ResourceBlob.ReadInt32(32720),
                    Sentinel026.Invoke(InstanceHolder1243.Invoke(parts[ResourceBlob.ReadInt32(32724)], StringTable.Get(1196), ""), StringTable.Get(44593))
                        ? StringTable.Get(43513)
                        : InstanceHolder1243.Invoke(parts[ResourceBlob.ReadInt32(32728)], StringTable.Get(1196), ""));
            }
            else if (!InstanceHolder0872.Invoke(InstanceHolder040.Invoke(currentForm)))
            {
                // Fallback used only when the Sentinel017 value fails the first check and the
                // InstanceHolder040 value passes it; the field is then filled from a dataAccess
                // lookup keyed on that value.
                AppendFieldAsync(caption, StringTable.Get(49444), (elementType)ResourceBlob.ReadInt32(32732),
                    InstanceHolder0162.Invoke(dataAccess, StringTable.Get(49461), ResourceBlob.ReadInt32(32736), ResourceBlob.ReadInt32(32740), InstanceHolder040.Invoke(currentForm), "", ""));
            }

            AppendFieldAsync(caption, StringTable.Get(49621), (elementType)ResourceBlob.ReadInt32(32744), InstanceHolder1102.Invoke(Sentinel083.Invoke(currentForm), InstanceHolder005.Invoke(currentForm)));
            AppendFieldAsync(caption, StringTable.Get(49638), (elementType)ResourceBlob.ReadInt32(32748), SharedHolder069.Invoke(currentForm));

            // Reduces the value to one of three table strings: 40343 or 40353 when it matches
            // exactly, otherwise 24737, so no raw value reaches this field.
            if (Sentinel026.Invoke(SelfHolder010.Invoke(currentForm), StringTable.Get(40343)))
            {
                AppendFieldAsync(caption, StringTable.Get(49655), (elementType)ResourceBlob.ReadInt32(32752), StringTable.Get(40343));
            }
            else if (Sentinel026.Invoke(SelfHolder010.Invoke(currentForm), StringTable.Get(40353)))
            {
                AppendFieldAsync(caption, StringTable.Get(49655), (elementType)ResourceBlob.ReadInt32(32756), StringTable.Get(40353));
            }
            else
            {
                AppendFieldAsync(caption, StringTable.Get(49655), (elementType)ResourceBlob.ReadInt32(32760), StringTable.Get(24737));
            }

            string birthDateField = StringTable.Get(49672);
            int birthDateType = ResourceBlob.ReadInt32(32764);
            // The date is copied into a local because Sentinel053 takes it by ref, and C# does not
            // allow a member's returned value to be passed by ref directly.
            DateTime birthDate = SelfHolder049.Invoke(currentForm);
            AppendFieldAsync(caption, birthDateField, (elementType)birthDateType, Sentinel053.Invoke(ref birthDate, StringTable.Get(17685)));

            // This optional field and the next one are appended only when InstanceHolder0872
            // returns false for their values; the first is passed through InstanceHolder1243 with
            // table string 8183 before sending.
            if (!InstanceHolder0872.Invoke(ItemAccessor.Invoke(currentForm)))
            {
                AppendFieldAsync(caption, StringTable.Get(49689), (elementType)ResourceBlob.ReadInt32(32768), InstanceHolder1243.Invoke(ItemAccessor.Invoke(currentForm), StringTable.Get(8183), ""));
            }

            if (!InstanceHolder0872.Invoke(InstanceHolder038.Invoke(currentForm)))
            {
                AppendFieldAsync(caption, StringTable.Get(49706), (elementType)ResourceBlob.ReadInt32(32772), InstanceHolder038.Invoke(currentForm));
            }
        }
    }
}
