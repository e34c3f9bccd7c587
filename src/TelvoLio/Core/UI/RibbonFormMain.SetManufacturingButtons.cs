/*
 * Decides which of the ribbon's manufacturing buttons the current user can see. The method first
 * hides every button it manages, then chooses one of two paths from the manufacturing type. For
 * the Custom type, a manufacturer gets all of them. For any other type, a manufacturer gets only
 * the buttons tied to privilege rows returned for the current user. Non-manufacturers end with
 * every button hidden on either path. The method reads the form's dataAccess and user_id fields
 * and changes only the Visible flags.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Dispositions;
using TelvoLio.NFA;
using TelvoLio.Seller;
using TelvoLio.Utility;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        /// <summary>
        /// Can be called again at any time. Each call rebuilds visibility from scratch rather than
        /// only adding to the previous state.
        /// </summary>
        public void SetManufacturingButtons()
        {
            // Hiding everything first means every later branch only ever turns buttons on. Without
            // this reset, a button shown by an earlier call would stay visible after the user or
            // settings lost the matching right.
            ManufacturingButton01.Visible = false;
            ManufacturingButton02.Visible = false;
            ManufacturingButton03.Visible = false;
            ManufacturingButton04.Visible = false;
            ManufacturingButton05.Visible = false;
            ManufacturingButton06.Visible = false;
            ManufacturingButton08.Visible = false;
            ManufacturingButton09.Visible = false;
            ManufacturingButton10.Visible = false;
            ManufacturingButton11.Visible = false;
            ManufacturingButton12.Visible = false;
            ManufacturingButton13.Visible = false;
            ManufacturingButton14.Visible = false;
            ManufacturingButton15.Visible = false;
            ManufacturingButton16.Visible = false;
            ManufacturingButton17.Visible = false;
            ManufacturingButton18.Visible = false;
            ManufacturingButton19.Visible = false;
            ManufacturingButton20.Visible = false;

            // With the Custom type the privilege table is never queried, so visibility here
            // depends only on whether the user is a manufacturer.
            if (CommonFunctions.ManufacturingType() == ManufacturingType.Custom)
            {
                // A non-manufacturer falls through this block and keeps every button hidden from
                // the reset above.
                if (CommonFunctions.IsManufacturer())
                {
                    ManufacturingButton01.Visible = true;
                    ManufacturingButton02.Visible = true;
                    ManufacturingButton03.Visible = true;
                    ManufacturingButton04.Visible = true;
                    ManufacturingButton05.Visible = true;
                    ManufacturingButton06.Visible = true;
                    ManufacturingButton08.Visible = true;
                    ManufacturingButton09.Visible = true;
                    ManufacturingButton10.Visible = true;
                    ManufacturingButton11.Visible = true;
                    ManufacturingButton12.Visible = true;
                    ManufacturingButton13.Visible = true;
                    ManufacturingButton14.Visible = true;
                    ManufacturingButton15.Visible = true;
                    ManufacturingButton16.Visible = true;
                    ManufacturingButton17.Visible = true;
                    ManufacturingButton18.Visible = true;
                    ManufacturingButton19.Visible = true;
                    ManufacturingButton20.Visible = true;
                }
            }
            else
            {
                // As in the Custom branch, non-manufacturers never reach the privilege query and
                // see no buttons.
                if (CommonFunctions.IsManufacturer())
                {
                    // The query is scoped by the form's user_id and the manufacturing privilege
                    // constant. Each returned row is treated as one granted privilege.
                    DataTable dtPrivilege = dataAccess.Privilege(user_id, CommonConstants.ManufacturingPrivilege);
                    // The loop bound is Count - 1 inclusive. With zero rows, 0 <= -1 is false, the
                    // body never runs, and all buttons stay hidden.
                    for (int rowCounter = 0; rowCounter <= dtPrivilege.Rows.Count - 1; rowCounter += 1)
                    {
                        // The column is picked by a resource string rather than a literal name.
                        // The cell is converted with ToString before the comparisons below.
                        string privilegeName = dtPrivilege.Rows[rowCounter][StringResources.GetString(20433)].ToString();
                        // The else-if chain lets one row turn on at most one branch, and the first
                        // match wins. Buttons build up across rows, so a user with several
                        // privilege rows sees the union. A name matching no branch is skipped
                        // without error.
                        if (privilegeName == StringResources.GetString(319554))
                        {
                            ManufacturingButton01.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(319595))
                        {
                            ManufacturingButton02.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(319677))
                        {
                            // This privilege turns on two buttons, and ManufacturingButton05 is
                            // shared with the next branch. For example, rows for both privileges
                            // would show 03, 04 and 05, and setting 05 true twice has no extra
                            // effect.
                            ManufacturingButton03.Visible = true;
                            ManufacturingButton05.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(319736))
                        {
                            // Pairs ManufacturingButton04 with the shared ManufacturingButton05,
                            // so either of the two privileges is enough to show 05.
                            ManufacturingButton04.Visible = true;
                            ManufacturingButton05.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(319801))
                        {
                            ManufacturingButton06.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(319844))
                        {
                            ManufacturingButton08.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(319946))
                        {
                            ManufacturingButton09.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(319993))
                        {
                            ManufacturingButton10.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(320128))
                        {
                            ManufacturingButton11.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(320038))
                        {
                            ManufacturingButton12.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(320183))
                        {
                            ManufacturingButton13.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(320236))
                        {
                            ManufacturingButton14.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(319895))
                        {
                            ManufacturingButton15.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(319636))
                        {
                            ManufacturingButton16.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(320083))
                        {
                            ManufacturingButton17.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(320273))
                        {
                            ManufacturingButton18.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(320330))
                        {
                            ManufacturingButton19.Visible = true;
                        }
                        else if (privilegeName == StringResources.GetString(320387))
                        {
                            // The branches are not in resource-id order, but each one tests a
                            // different string. Because one row can match only one branch,
                            // reordering them would not change the result.
                            ManufacturingButton20.Visible = true;
                        }
                    }
                }
            }
        }
    }
}
