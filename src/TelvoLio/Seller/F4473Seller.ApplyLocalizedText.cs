/*
 * Handles three jobs for the F4473Seller form: it gives the form's labels and input boxes values
 * read from embedded resources, converts a temporary firearm model through a DataAccess instance,
 * and handles mouse-down on the form's grids. The mouse handler stores the clicked grid in the
 * shared FirearmGrid field. It then picks one of four cases by comparing the grid's name with
 * embedded strings, hit-tests the grid, and passes a true or false flag for each of that case's
 * menu items. Behaviour comes from the EmbeddedStringReader and EmbeddedDataReader offsets rather
 * than from literals, so changing an offset changes what the code does.
 */
using App.Singletons;
using TelvoLio.Core;
using TelvoLio.Models;
using TelvoLio.NFA;
using System.Windows.Forms;
using Drawing = System.Drawing;
using DataGridView = DevComponents.DotNetBar.Controls.DataGridViewX;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Most input boxes get five calls in a fixed order: Holder106 with a string,
        /// DefaultHolder079 with an int, Holder106 again, DefaultHolder079 again, then
        /// InstanceHolder105 with a string. noteBox05, noteBox06 and modelBox get only a single
        /// Holder106 string, and the two labels go through SingletonHolder060 instead.
        /// </summary>
        private void ApplyLocalizedText()
        {
            SingletonHolder060.Invoke(headerLabel, EmbeddedStringReader.ReadString(147589));
            SingletonHolder060.Invoke(footerLabel, EmbeddedStringReader.ReadString(147867));

            Holder106.Invoke(noteBox05, EmbeddedStringReader.ReadString(148069));

            Holder106.Invoke(nameBox, EmbeddedStringReader.ReadString(148229));
            DefaultHolder079.Invoke(nameBox, EmbeddedDataReader.ReadInt32(46408));
            // Offset 148445 is read again for addressBox, and other offsets are shared the same
            // way: 148681 for noteBox03, noteBox07, caliberBox and dealerBox, and 148770 for
            // emailBox and noteBox08. The value at one offset therefore reaches every box that
            // reads it.
            Holder106.Invoke(nameBox, EmbeddedStringReader.ReadString(148445));
            DefaultHolder079.Invoke(nameBox, EmbeddedDataReader.ReadInt32(46412));
            InstanceHolder105.Invoke(nameBox, EmbeddedStringReader.ReadString(148450));

            Holder106.Invoke(noteBox06, EmbeddedStringReader.ReadString(148489));

            Holder106.Invoke(addressBox, EmbeddedStringReader.ReadString(148584));
            DefaultHolder079.Invoke(addressBox, EmbeddedDataReader.ReadInt32(46416));
            Holder106.Invoke(addressBox, EmbeddedStringReader.ReadString(148445));
            DefaultHolder079.Invoke(addressBox, EmbeddedDataReader.ReadInt32(46420));
            InstanceHolder105.Invoke(addressBox, EmbeddedStringReader.ReadString(148617));

            Holder106.Invoke(noteBox03, EmbeddedStringReader.ReadString(148654));
            DefaultHolder079.Invoke(noteBox03, EmbeddedDataReader.ReadInt32(46424));
            Holder106.Invoke(noteBox03, EmbeddedStringReader.ReadString(148681));
            DefaultHolder079.Invoke(noteBox03, EmbeddedDataReader.ReadInt32(46428));
            InstanceHolder105.Invoke(noteBox03, EmbeddedStringReader.ReadString(148686));

            Holder106.Invoke(emailBox, EmbeddedStringReader.ReadString(148723));
            DefaultHolder079.Invoke(emailBox, EmbeddedDataReader.ReadInt32(46432));
            Holder106.Invoke(emailBox, EmbeddedStringReader.ReadString(148770));
            DefaultHolder079.Invoke(emailBox, EmbeddedDataReader.ReadInt32(46436));
            InstanceHolder105.Invoke(emailBox, EmbeddedStringReader.ReadString(148775));

            Holder106.Invoke(noteBox07, EmbeddedStringReader.ReadString(148810));
            DefaultHolder079.Invoke(noteBox07, EmbeddedDataReader.ReadInt32(46440));
            Holder106.Invoke(noteBox07, EmbeddedStringReader.ReadString(148681));
            DefaultHolder079.Invoke(noteBox07, EmbeddedDataReader.ReadInt32(46444));
            InstanceHolder105.Invoke(noteBox07, EmbeddedStringReader.ReadString(148851));

            Holder106.Invoke(noteBox08, EmbeddedStringReader.ReadString(148888));
            DefaultHolder079.Invoke(noteBox08, EmbeddedDataReader.ReadInt32(46448));
            Holder106.Invoke(noteBox08, EmbeddedStringReader.ReadString(148770));
            DefaultHolder079.Invoke(noteBox08, EmbeddedDataReader.ReadInt32(46452));
            InstanceHolder105.Invoke(noteBox08, EmbeddedStringReader.ReadString(148901));

            Holder106.Invoke(caliberBox, EmbeddedStringReader.ReadString(148938));
            DefaultHolder079.Invoke(caliberBox, EmbeddedDataReader.ReadInt32(46456));
            Holder106.Invoke(caliberBox, EmbeddedStringReader.ReadString(148681));
            DefaultHolder079.Invoke(caliberBox, EmbeddedDataReader.ReadInt32(46460));
            InstanceHolder105.Invoke(caliberBox, EmbeddedStringReader.ReadString(148951));

            Holder106.Invoke(modelBox, EmbeddedStringReader.ReadString(148988));

            Holder106.Invoke(dealerBox, EmbeddedStringReader.ReadString(149057));
            DefaultHolder079.Invoke(dealerBox, EmbeddedDataReader.ReadInt32(46464));
            Holder106.Invoke(dealerBox, EmbeddedStringReader.ReadString(148681));
            DefaultHolder079.Invoke(dealerBox, EmbeddedDataReader.ReadInt32(46468));
            InstanceHolder105.Invoke(dealerBox, EmbeddedStringReader.ReadString(149078));
        }

        /// <summary>
        /// The model goes through SentinelHolder06 first, and the result is passed together with
        /// the connection to TempFirearmRepository. The using block disposes the DataAccess from
        /// Sentinel16.Call() whether the method returns or throws, and the form keeps no reference
        /// to it.
        /// </summary>
        private CTTempFirearm_Model ConvertTempFirearm(TempFirearm_Model firearm)
        {
            using (DataAccess db = Sentinel16.Call())
            {
                return TempFirearmRepository.Invoke(db, SentinelHolder06.Invoke(firearm));
            }
        }

        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            // This runs before the grid is identified, so refreshTimer is passed to
            // SingletonHolder046 on every mouse-down, even when no branch below matches.
            SingletonHolder046.Invoke(refreshTimer);
            // The as-cast gives null when sender is not a DataGridViewX. Either way, FirearmGrid
            // keeps the last grid clicked after the handler returns, whichever branch runs.
            FirearmGrid = sender as DataGridView;
            string gridName = StaticHolder46.Invoke(FirearmGrid);

            // The four name checks form an else-if chain, so only the first match runs. A name
            // that matches none ends the handler after the timer call and the field assignment.
            if (Holder035.Call(gridName, EmbeddedStringReader.ReadString(144819)))
            {
                // Each branch returns early unless the value DefaultHolder038 reads from the event
                // args equals that branch's embedded int. The branches read separate offsets:
                // 46472, 46492, 46536 and 46572.
                if ((int)DefaultHolder038.Invoke(e) != EmbeddedDataReader.ReadInt32(46472))
                    return;

                // The grid is hit-tested with two values taken from the event args. The kind that
                // SingletonHolder0482 reads back from the hit decides which of the two flag sets
                // below is applied.
                System.Windows.Forms.DataGridView.HitTestInfo hit = Sentinel107.Invoke(FirearmGrid, StaticHolder61.Invoke(e), Sentinel14.Invoke(e));
                if ((int)SingletonHolder0482.Invoke(hit) == EmbeddedDataReader.ReadInt32(46476))
                {
                    // On a match, the grid first goes through SingletonHolder0323. Then the item
                    // looked up from StaticHolder07 of the grid and InstanceHolder071 of the hit
                    // is given a flag.
                    SingletonHolder0323.Invoke(FirearmGrid);
                    SingletonHolder145.Invoke(DefaultHolder126.Invoke(StaticHolder07.Invoke(FirearmGrid), InstanceHolder071.Invoke(hit)), EmbeddedDataReader.ReadInt32(46480) != 0);
                    // Each flag is an embedded int tested with != 0, so any nonzero value means
                    // true. The if and else paths read different offsets for the same menu item.
                    InstanceHolder090.Invoke(cellCopyItem, EmbeddedDataReader.ReadInt32(46484) != 0);
                }
                else
                {
                    InstanceHolder090.Invoke(cellCopyItem, EmbeddedDataReader.ReadInt32(46488) != 0);
                }
            }
            else if (Holder035.Call(gridName, EmbeddedStringReader.ReadString(144858)))
            {
                if ((int)DefaultHolder038.Invoke(e) != EmbeddedDataReader.ReadInt32(46492))
                    return;

                System.Windows.Forms.DataGridView.HitTestInfo hit = Sentinel107.Invoke(FirearmGrid, StaticHolder61.Invoke(e), Sentinel14.Invoke(e));
                if ((int)SingletonHolder0482.Invoke(hit) == EmbeddedDataReader.ReadInt32(46496))
                {
                    SingletonHolder0323.Invoke(FirearmGrid);
                    SingletonHolder145.Invoke(DefaultHolder126.Invoke(StaticHolder07.Invoke(FirearmGrid), InstanceHolder071.Invoke(hit)), EmbeddedDataReader.ReadInt32(46500) != 0);
                    // This branch sets rowCopyItem, rowEditItem, rowInsertItem and
                    // gridNineMenuItem as a group. The else path sets the same four items from its
                    // own offsets, so both paths cover the same items.
                    InstanceHolder090.Invoke(rowCopyItem, EmbeddedDataReader.ReadInt32(46504) != 0);
                    InstanceHolder090.Invoke(rowEditItem, EmbeddedDataReader.ReadInt32(46508) != 0);
                    InstanceHolder090.Invoke(rowInsertItem, EmbeddedDataReader.ReadInt32(46512) != 0);
                    InstanceHolder090.Invoke(gridNineMenuItem, EmbeddedDataReader.ReadInt32(46516) != 0);
                }
                else
                {
                    InstanceHolder090.Invoke(rowCopyItem, EmbeddedDataReader.ReadInt32(46520) != 0);
                    InstanceHolder090.Invoke(rowEditItem, EmbeddedDataReader.ReadInt32(46524) != 0);
                    InstanceHolder090.Invoke(rowInsertItem, EmbeddedDataReader.ReadInt32(46528) != 0);
                    InstanceHolder090.Invoke(gridNineMenuItem, EmbeddedDataReader.ReadInt32(46532) != 0);
                }
            }
            else if (Holder035.Call(gridName, EmbeddedStringReader.ReadString(144905)))
            {
                if ((int)DefaultHolder038.Invoke(e) != EmbeddedDataReader.ReadInt32(46536))
                    return;

                System.Windows.Forms.DataGridView.HitTestInfo hit = Sentinel107.Invoke(FirearmGrid, StaticHolder61.Invoke(e), Sentinel14.Invoke(e));
                if ((int)SingletonHolder0482.Invoke(hit) == EmbeddedDataReader.ReadInt32(46540))
                {
                    SingletonHolder0323.Invoke(FirearmGrid);
                    SingletonHolder145.Invoke(DefaultHolder126.Invoke(StaticHolder07.Invoke(FirearmGrid), InstanceHolder071.Invoke(hit)), EmbeddedDataReader.ReadInt32(46544) != 0);
                    // The column case works like the row case but sets three items:
                    // columnCopyItem, columnPasteItem and columnInsertItem.
                    InstanceHolder090.Invoke(columnCopyItem, EmbeddedDataReader.ReadInt32(46548) != 0);
                    InstanceHolder090.Invoke(columnPasteItem, EmbeddedDataReader.ReadInt32(46552) != 0);
                    InstanceHolder090.Invoke(columnInsertItem, EmbeddedDataReader.ReadInt32(46556) != 0);
                }
                else
                {
                    InstanceHolder090.Invoke(columnCopyItem, EmbeddedDataReader.ReadInt32(46560) != 0);
                    InstanceHolder090.Invoke(columnPasteItem, EmbeddedDataReader.ReadInt32(46564) != 0);
                    InstanceHolder090.Invoke(columnInsertItem, EmbeddedDataReader.ReadInt32(46568) != 0);
                }
            }
            else if (Holder035.Call(gridName, EmbeddedStringReader.ReadString(149117)))
            {
                if ((int)DefaultHolder038.Invoke(e) != EmbeddedDataReader.ReadInt32(46572))
                    return;

                // Unlike the other branches, this one hit-tests and updates ReportGrid rather than
                // FirearmGrid, even though the name being matched was read from FirearmGrid, which
                // holds the clicked sender.
                System.Windows.Forms.DataGridView.HitTestInfo hit = Sentinel107.Invoke(ReportGrid, StaticHolder61.Invoke(e), Sentinel14.Invoke(e));
                if ((int)SingletonHolder0482.Invoke(hit) == EmbeddedDataReader.ReadInt32(46576))
                {
                    SingletonHolder0323.Invoke(ReportGrid);
                    SingletonHolder145.Invoke(DefaultHolder126.Invoke(StaticHolder07.Invoke(ReportGrid), InstanceHolder071.Invoke(hit)), EmbeddedDataReader.ReadInt32(46580) != 0);
                    InstanceHolder090.Invoke(gridFiveMenuItem, EmbeddedDataReader.ReadInt32(46584) != 0);
                }
                else
                {
                    // When the hit kind does not match, gridFiveMenuItem alone gets the flag from
                    // offset 46588, and the row flag is left as it was.
                    InstanceHolder090.Invoke(gridFiveMenuItem, EmbeddedDataReader.ReadInt32(46588) != 0);
                }
            }
        }
    }
}
