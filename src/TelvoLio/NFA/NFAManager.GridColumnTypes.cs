/*
 * Defines SuperGrid cell editors nested in NFAManager: a progress-bar editor that recolours itself
 * and sets its text from its current value whenever a cell context is initialized, and two image
 * editors whose constructors pass an ImageList and size mode through helper delegates.
 */
using System.Windows.Forms;
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace TelvoLio.NFA
{
    public partial class NFAManager : OfficeForm
    {
        private sealed class PageColumnType : GridProgressBarXEditControl
        {
            public PageColumnType()
            {
                // The second argument is true whenever the looked-up constant is nonzero.
                Marker030.Invoke(this, Constants.GetInt(21080) != 0);
            }

            public override void InitializeContext(GridCell cell, CellVisualStyle style)
            {
                base.InitializeContext(cell, style);
                // The three threshold checks run in order, so when more than one matches, the
                // colour set by the later check is the one kept.
                if (Marker096.Invoke(this) < Constants.GetInt(21056))
                {
                    ProgressColorSetter.Invoke(this, (eProgressBarItemColor)Constants.GetInt(21060));
                }
                if (Marker096.Invoke(this) > Constants.GetInt(21064))
                {
                    ProgressColorSetter.Invoke(this, (eProgressBarItemColor)Constants.GetInt(21068));
                }
                if (Marker096.Invoke(this) > Constants.GetInt(21072))
                {
                    ProgressColorSetter.Invoke(this, (eProgressBarItemColor)Constants.GetInt(21076));
                }
                // The value goes into a local because ValueColorMapper takes it by ref.
                int value = Marker096.Invoke(this);
                TextSetter.Set(this, ValueColorMapper.Invoke(ref value));
            }
        }

        private sealed class ImageEditControlPrimary : GridImageEditControl
        {
            public ImageEditControlPrimary(ImageList imageList, ImageSizeMode imageSizeMode)
            {
                SingletonHolder073.Invoke(this, imageList);
                SingletonHolder014.Invoke(this, imageSizeMode);
            }
        }

        /// <summary>
        /// Built the same way as ImageEditControlPrimary.
        /// </summary>
        private sealed class ActionColumnType : GridImageEditControl
        {
            public ActionColumnType(ImageList imageList, ImageSizeMode imageSizeMode)
            {
                SingletonHolder073.Invoke(this, imageList);
                SingletonHolder014.Invoke(this, imageSizeMode);
            }
        }
    }
}
