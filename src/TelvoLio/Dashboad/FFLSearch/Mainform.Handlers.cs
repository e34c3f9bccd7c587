using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using TelvoLio.WebHelp;

namespace TelvoLio.Dashboad.FFLSearch
{
    // State and event handlers of the FFL search window that its designer part (Mainform.InitializeComponent.cs) wires and
    // its code uses, lost with the file that held them.
    public partial class Mainform
    {
        /// <summary>Shared with the grid's button editor (CellButtonEditor), which records checked licences through it.</summary>
        private static readonly DBConnect dbConnection = new DBConnect();
        private DataTable dataTable = new DataTable();
        private readonly GMapOverlay markerOverlay = new GMapOverlay("markers");
        private readonly GMapOverlay routeOverlay = new GMapOverlay("route");
        private int retryCount;
        private long alertCount;

        public Mainform()
        {
            InitializeComponent();
        }

        private void OnMainFormLoad(object sender, EventArgs e)
        {
            mapControl.MapProvider = GMapProviders.GoogleMap;
            RefreshResults();
        }

        /// <summary>The refresh button reloads the list and map; the search button searches by the typed text.</summary>
        private void OnRefreshClick(object sender, EventArgs e)
        {
            RefreshResults();
        }

        private void OnToolbarRefresh(object sender, EventArgs e)
        {
            SearchAndPlotAddresses();
        }

        /// <summary>The map's buttons: zoom in, zoom out, switch between road and hybrid map, print the map.</summary>
        private void OnMapButtonClick(object sender, EventArgs e)
        {
            if (sender == zoomInButton)
            {
                mapControl.Zoom = mapControl.Zoom + 1;
            }
            else if (sender == zoomOutButton)
            {
                mapControl.Zoom = mapControl.Zoom - 1;
            }
            else if (sender == mapTypeButton)
            {
                mapControl.MapProvider = mapControl.MapProvider == GMapProviders.GoogleMap ? GMapProviders.BingHybridMap : GMapProviders.GoogleMap;
            }
            else if (sender == printButton)
            {
                PrintMap();
            }
        }

        private void PrintMap()
        {
            using (Bitmap image = new Bitmap(mapControl.Width, mapControl.Height))
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                mapControl.DrawToBitmap(image, new Rectangle(0, 0, image.Width, image.Height));
                document.PrintPage += (s, args) =>
                {
                    Rectangle area = args.MarginBounds;
                    float scale = Math.Min((float)area.Width / image.Width, (float)area.Height / image.Height);
                    args.Graphics.DrawImage(image, area.Left, area.Top, image.Width * scale, image.Height * scale);
                };
                dialog.Document = document;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    document.Print();
                }
            }
        }

        /// <summary>The side panels are shown while the window is, and closed while it is minimised.</summary>
        private void OnPanelsToggle(object sender, EventArgs e)
        {
            bool shown = WindowState != FormWindowState.Minimized;
            leftSlidePanel.IsOpen = shown;
            rightSlidePanel.IsOpen = shown;
        }

        /// <summary>The markers of the last search are let go with the window.</summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            routeOverlay.Markers.Clear();
            markerOverlay.Markers.Clear();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpForm help = HelpForm.Instance;
            help.HelpTopic = Name;
            help.Show();
            help.BringToFront();
            hlpevent.Handled = true;
        }
    }
}
