/*
 * Handles the map side of a search dashboard form. Double-clicking a result grid row finds the
 * search marker at that row's coordinates, recenters the map there and places a red marker with
 * that marker's tooltip on the route overlay. The add-marker helpers fill the shared marker
 * overlay, and their tooltips later name the highlight marker. A picture box keeps a Y/N flag in
 * its Tag, sends it to the database connection and swaps the status image to match. An update
 * dialog built from the first data table row refreshes the results when it is accepted.
 */
#region *** USING BLOCK  ***
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;


using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;


#region GMAP
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.ToolTips;
using GMap.NET.WindowsForms.Markers;
#endregion

#endregion

namespace TelvoLio.Dashboad.FFLSearch
{
    public partial class Mainform : DevComponents.DotNetBar.OfficeForm
    {
        private void ResultGridCellDoubleClick(object sender, GridCellDoubleClickEventArgs e)
        {
            // Double-clicks on cells in column 29 are ignored entirely.
            if (Convert.ToInt32(this.resultGrid.PrimaryGrid.ActiveCell.ColumnIndex) != 29)
            {
                GridRow row = this.resultGrid.PrimaryGrid.GetRow(this.resultGrid.PrimaryGrid.ActiveCell.RowIndex);
                string ActiveMarkerName = string.Empty;
                foreach (var marker in markerOverlay.Markers)
                {
                    PointLatLng PointLatLngMarker = marker.Position;
                    // Coordinates are compared as exact doubles, so a marker matches only if its
                    // position equals the converted grid values; with no match ActiveMarkerName
                    // stays empty.
                    if (PointLatLngMarker.Lng == Convert.ToDouble(row.Cells["Longitude"].Value))
                    {
                        PointLatLngMarker = marker.Position;
                        if (PointLatLngMarker.Lat == Convert.ToDouble(row.Cells["Latitude"].Value))
                        {
                            ActiveMarkerName = marker.ToolTipText;
                            break;
                        }

                    }


                }
                // Clearing first keeps a single highlight marker on the route overlay.
                routeOverlay.Markers.Clear();
                double LatitudeVal = Convert.ToDouble(this.resultGrid.PrimaryGrid.GetRow(this.resultGrid.PrimaryGrid.ActiveCell.RowIndex).Cells["Latitude"].Value);
                double LongitudeVal = Convert.ToDouble(this.resultGrid.PrimaryGrid.GetRow(this.resultGrid.PrimaryGrid.ActiveCell.RowIndex).Cells["Longitude"].Value);
                mapControl.Position = new PointLatLng(LatitudeVal, LongitudeVal);
                GMarkerGoogle marker1 = new GMarkerGoogle(mapControl.Position, GMarkerGoogleType.red_dot);
                marker1.ToolTipText = ActiveMarkerName;
                routeOverlay.Markers.Add(marker1);
                mapControl.Overlays.Add(routeOverlay);
                // On the first handled double-click, when retryCount is 0, the clear-and-add
                // sequence runs a second time; on later clicks it runs once.
                if (retryCount == 0)
                {
                    routeOverlay.Markers.Clear();
                    LatitudeVal = Convert.ToDouble(this.resultGrid.PrimaryGrid.GetRow(this.resultGrid.PrimaryGrid.ActiveCell.RowIndex).Cells["Latitude"].Value);
                    LongitudeVal = Convert.ToDouble(this.resultGrid.PrimaryGrid.GetRow(this.resultGrid.PrimaryGrid.ActiveCell.RowIndex).Cells["Longitude"].Value);
                    mapControl.Position = new PointLatLng(LatitudeVal, LongitudeVal);
                    marker1 = new GMarkerGoogle(mapControl.Position, GMarkerGoogleType.red_dot);
                    marker1.ToolTipText = ActiveMarkerName;
                    routeOverlay.Markers.Add(marker1);
                    mapControl.Overlays.Add(routeOverlay);
                }

                retryCount = retryCount + 1;
            }


        }

        private void ShowStatusImage(string flag)
        {

            // Any value other than "Y", including null, selects the normal image.
            if (flag == "Y")

            {
                statusPicture.Image = TelvoLio.Dashboad.Properties.Resources.recon_btn_hover;
                return;
            }
            else
            {
                statusPicture.Image = TelvoLio.Dashboad.Properties.Resources.recon_btn;
            }
        }
        private void LoadPictureSettings(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            // Tag holds the current state; a null Tag converts to an empty string, so it counts as
            // not "Y" and the first click sets "Y".
            if (Convert.ToString(pb.Tag) == "Y")
            {
                pb.Tag = "N";
                bool reconciled = dbConnection.ReconcileRecordandGetErrMessage("Dashboard", "N", "Search");

            }
            else
            {
                pb.Tag = "Y";
                bool reconciled = dbConnection.ReconcileRecordandGetErrMessage("Dashboard", "Y", "Search");
                // Only the switch to "Y" shows the left panel; switching back to "N" leaves its
                // visibility unchanged.
                this.leftSlidePanel.Visible = true;
            }

            // Called after the Tag flip, so the image shows the new state.
            ShowStatusImage(Convert.ToString(pb.Tag));

        }

        private void CheckForUpdates(object sender, EventArgs e)
        {
            // Needs at least one row in dataTable, otherwise Rows[0] throws before the dialog
            // opens.
            UpdateInfo ReconcileInfo = new UpdateInfo(dataTable.Rows[0]);
            try
            {

                DialogResult dr = ReconcileInfo.ShowDialog();
                if (ReconcileInfo.Accepted)
                {

                    // Results are refreshed only when the dialog reports acceptance.
                    RefreshResults();
                }



            }
            finally
            {
                // The finally block disposes the dialog even if ShowDialog or RefreshResults
                // throws.
                if (ReconcileInfo != null)
                {
                    ((IDisposable)ReconcileInfo).Dispose();
                }
            }

        }
        private void MarkerMouseClick(GMapMarker p, MouseEventArgs e)
        {

        }
        private void AddSearchMarker(double Lat, double Long, string LocationType)
        {
            try
            {
                // Orange marker; all three helpers add to markerOverlay, the overlay the
                // double-click handler searches.
                GMarkerGoogle marker1 = new GMarkerGoogle(new PointLatLng(Lat, Long), GMarkerGoogleType.orange);
                marker1.ToolTipText = LocationType;
                markerOverlay.Markers.Add(marker1);
            }
            catch
            {

            }
        }
        private void AddRouteMarker(double Lat, double Long, string LocationType)
        {
            try
            {
                // Same as AddSearchMarker but with a small purple icon.
                GMarkerGoogle marker1 = new GMarkerGoogle(new PointLatLng(Lat, Long), GMarkerGoogleType.purple_small);
                marker1.ToolTipText = LocationType;
                markerOverlay.Markers.Add(marker1);
            }
            catch
            {

            }
        }
        private void AddLabeledMarker(double Lat, double Long, string LocationType)
        {
            try
            {
                GMarkerGoogle marker1 = new GMarkerGoogle(new PointLatLng(Lat, Long), GMarkerGoogleType.orange_small);
                marker1.ToolTipText = LocationType;
                // Shifts the drawn icon 16 pixels on each axis from its default placement, which
                // the other two helpers leave unchanged.
                marker1.Offset = new Point(16, 16);
                markerOverlay.Markers.Add(marker1);
            }
            catch
            {

            }
        }
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
