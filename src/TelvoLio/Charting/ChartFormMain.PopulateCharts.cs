/*
 * Fills two charts on the form from a data source, chosen by a report key, and reacts to mouse
 * movement over one of them. PopulateCharts builds a start date and an end date from the current
 * date and writes them onto button pairs. It then turns the data source's name lists into a double
 * array and a category array and binds both to a named series on the overview chart, the data
 * chart, or both. The two mouse handlers hit-test the overview chart at the pointer. One of them
 * clears then sets text-like values on that chart's points, and the other resets every point's
 * styling and restyles the hovered one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.Charting
{
    public partial class ChartFormMain : OfficeForm
    {
        /// <summary>
        /// The report key is compared with two strings separately, so neither, one, or both of the
        /// chart blocks below can run for a single call.
        /// </summary>
        private void PopulateCharts(string reportKey)
        {
            // Both dates start as default(DateTime) because the calls below fill them through ref
            // parameters rather than return values.
            DateTime startDate = default, endDate = default;
            List<string>[] nameLists;
            string[] categories;
            double[] values;
            // The start date is built from a number taken from the current date minus a constant,
            // plus two more constants; the end date uses the unadjusted number.
            DateTime today = SingletonHolder0765.Call();
            InstanceHolder1246.Call(ref startDate, StaticHolder078.Call(ref today) - IntConstants.GetFlag(63868), IntConstants.GetFlag(63872), IntConstants.GetFlag(63876));
            // The current date is read again so the end date is not built from a value that the
            // earlier ref call may have changed.
            today = SingletonHolder0765.Call();
            InstanceHolder1246.Call(ref endDate, StaticHolder078.Call(ref today), IntConstants.GetFlag(63880), IntConstants.GetFlag(63884));

            // Only the first key writes the two dates onto the first pair of buttons, and both use
            // the same format string.
            if (InstanceHolder10.Call(reportKey, StringResources.GetString(268753)))
            {
                InstanceHolder0902.Invoke(fromDateButton, InstanceHolder0594.Call(ref startDate, StringResources.GetString(207049)));
                InstanceHolder0902.Invoke(primaryEndButton, InstanceHolder0594.Call(ref endDate, StringResources.GetString(207049)));
            }
            // The second key writes the same two formatted dates onto a different pair of buttons.
            if (InstanceHolder10.Call(reportKey, StringResources.GetString(269502)))
            {
                InstanceHolder0902.Invoke(fromTimeButton, InstanceHolder0594.Call(ref startDate, StringResources.GetString(207049)));
                InstanceHolder0902.Invoke(secondaryEndButton, InstanceHolder0594.Call(ref endDate, StringResources.GetString(207049)));
            }

            // One list sizes the values array and another sets the loop bound; if the bound list
            // were longer, the write to values[index] would throw IndexOutOfRangeException.
            nameLists = dataSource.GetNameLists(reportKey);
            values = new double[SingletonHolder0522.Invoke(nameLists[IntConstants.GetFlag(63888)])];
            int index = IntConstants.GetFlag(63892);
            // Each element of a list is converted to a double at the same index, stepping by a
            // constant.
            while (index < SingletonHolder0522.Invoke(nameLists[IntConstants.GetFlag(63904)]))
            {
                values[index] = InstanceHolder023.Call(InstanceHolder382.Invoke(nameLists[IntConstants.GetFlag(63896)], index));
                index += IntConstants.GetFlag(63900);
            }
            // The category labels come from another entry of the same name lists, so they line up
            // by position with the values.
            categories = InstanceHolder343.Invoke(nameLists[IntConstants.GetFlag(63908)]);

            // sliderValue is a local because the conversion call takes it by ref.
            int sliderValue;
            if (InstanceHolder10.Call(reportKey, StringResources.GetString(268753)))
            {
                // The named series is data-bound with categories as X values and the values array
                // placed into one slot of an IEnumerable array of Y sequences. Each category is
                // therefore paired with the value at the same position.
                DataPointCollection cs = InstanceHolder11310.Invoke(SingletonHolder0125.Invoke(PeatHolder.Invoke(overviewChart), StringResources.GetString(283112)));
                string[] ct = categories;
                System.Collections.IEnumerable[] cu = new System.Collections.IEnumerable[IntConstants.GetFlag(63912)];
                cu[IntConstants.GetFlag(63916)] = values;
                SingletonHolder0184.Invoke(cs, ct, cu);
                // After binding, the series gets a chart type and named attributes, a chart
                // element gets a title, and legend visibility is set from whether a constant is
                // non-zero.
                SingletonHolder1224.Invoke(SingletonHolder0125.Invoke(PeatHolder.Invoke(overviewChart), StringResources.GetString(283112)), (SeriesChartType)IntConstants.GetFlag(63920));
                SingletonHolder0416.Invoke(SingletonHolder0125.Invoke(PeatHolder.Invoke(overviewChart), StringResources.GetString(283112)), StringResources.GetString(283127), StringResources.GetString(283154));
                SelfHolder114.Invoke(InstanceHolder0764.Invoke(SingletonHolder061.Invoke(overviewChart), StringResources.GetString(117048)), StringResources.GetString(283416));
                InstanceHolder18.Invoke(SingletonHolder1045.Invoke(LegendCollectionAccess.Invoke(FellHolder.Invoke(overviewChart), StringResources.GetString(283222))), IntConstants.GetFlag(63924) != 0);
                Series series = SingletonHolder0125.Invoke(PeatHolder.Invoke(overviewChart), StringResources.GetString(283112));
                string attributeName = StringResources.GetString(283243);
                // The minimum slider's position is read once here and stored as an attribute on
                // the overview series. Later slider moves do not change it unless this method runs
                // again.
                sliderValue = InstanceHolder93.Invoke(minimumSlider);
                SingletonHolder0416.Invoke(series, attributeName, SingletonHolder078.Call(ref sliderValue));
                SingletonHolder0416.Invoke(SingletonHolder0125.Invoke(PeatHolder.Invoke(overviewChart), StringResources.GetString(283112)), StringResources.GetString(283270), StringResources.GetString(283301));
                InstanceHolder127.Invoke(SingletonHolder0125.Invoke(PeatHolder.Invoke(overviewChart), StringResources.GetString(283112)), StringResources.GetString(283318));
            }

            // Same sequence as the overview block, applied to the data chart, with its own chart
            // type constant and title string, and the maximum slider instead of the minimum one.
            if (InstanceHolder10.Call(reportKey, StringResources.GetString(269502)))
            {
                DataPointCollection dy = InstanceHolder11310.Invoke(SingletonHolder0125.Invoke(PeatHolder.Invoke(dataChart), StringResources.GetString(283112)));
                string[] dz = categories;
                System.Collections.IEnumerable[] ea = new System.Collections.IEnumerable[IntConstants.GetFlag(63928)];
                ea[IntConstants.GetFlag(63932)] = values;
                SingletonHolder0184.Invoke(dy, dz, ea);
                SingletonHolder1224.Invoke(SingletonHolder0125.Invoke(PeatHolder.Invoke(dataChart), StringResources.GetString(283112)), (SeriesChartType)IntConstants.GetFlag(63936));
                SingletonHolder0416.Invoke(SingletonHolder0125.Invoke(PeatHolder.Invoke(dataChart), StringResources.GetString(283112)), StringResources.GetString(283127), StringResources.GetString(283154));
                SelfHolder114.Invoke(InstanceHolder0764.Invoke(SingletonHolder061.Invoke(dataChart), StringResources.GetString(117048)), StringResources.GetString(283463));
                InstanceHolder18.Invoke(SingletonHolder1045.Invoke(LegendCollectionAccess.Invoke(FellHolder.Invoke(dataChart), StringResources.GetString(283222))), IntConstants.GetFlag(63940) != 0);
                Series series = SingletonHolder0125.Invoke(PeatHolder.Invoke(dataChart), StringResources.GetString(283112));
                string attributeName = StringResources.GetString(283243);
                sliderValue = InstanceHolder93.Invoke(maximumSlider);
                SingletonHolder0416.Invoke(series, attributeName, SingletonHolder078.Call(ref sliderValue));
                SingletonHolder0416.Invoke(SingletonHolder0125.Invoke(PeatHolder.Invoke(dataChart), StringResources.GetString(283112)), StringResources.GetString(283270), StringResources.GetString(283301));
                InstanceHolder127.Invoke(SingletonHolder0125.Invoke(PeatHolder.Invoke(dataChart), StringResources.GetString(283112)), StringResources.GetString(283318));
            }
        }

        /// <summary>
        /// Mouse handler that hit-tests the overview chart at the pointer, writes an empty string
        /// onto every point of a series, and then, unless the hit point was already marked, writes
        /// a fixed string onto the hit point for two element types.
        /// </summary>
        private void ShowHitTooltip(object sender, MouseEventArgs args)
        {
            HitTestResult hit = InstanceHolder0024.Invoke(overviewChart, InstanceHolder19.Invoke(args), SingletonHolder0436.Invoke(args));
            // Returns before any point is touched when the hit's point index is below a constant.
            if (InstanceHolder54.Invoke(hit) < IntConstants.GetFlag(63944))
            {
                return;
            }
            // The marker check on the hit point runs before the loop below, because that loop
            // writes an empty string onto every point; the boolean is formed by comparing 1u or 0u
            // with a constant.
            bool alreadyMarked = (InstanceHolder10.Call(PointValueAccessor.Invoke(InstanceHolder0183.Invoke(InstanceHolder11310.Invoke(InstanceHolder1166.Invoke(PeatHolder.Invoke(overviewChart), IntConstants.GetFlag(63948))), InstanceHolder54.Invoke(hit))), StringResources.GetString(283510)) ? 1u : 0u) > (uint)IntConstants.GetFlag(63952);
            // The enumerator is walked by hand and disposed in finally, the same cleanup a foreach
            // would perform.
            IEnumerator<DataPoint> points = InstanceHolder1258.Invoke(InstanceHolder11310.Invoke(InstanceHolder1166.Invoke(PeatHolder.Invoke(overviewChart), IntConstants.GetFlag(63956))));
            try
            {
                while (InstanceHolder1093.Invoke(points))
                {
                    InstanceHolder0296.Invoke(SingletonHolder0014.EnumeratorCurrentReader(points), "");
                }
            }
            finally
            {
                if (points != null)
                {
                    InstanceHolder0915.Invoke(points);
                }
            }

            // A point that was already marked stays cleared, and nothing new is written to it.
            if (alreadyMarked)
                return;

            // The two element-type checks are separate ifs that write the same string to the same
            // point.
            if ((int)SingletonHolder0392.Invoke(hit) == IntConstants.GetFlag(63960))
            {
                InstanceHolder0296.Invoke(InstanceHolder0183.Invoke(InstanceHolder11310.Invoke(InstanceHolder1166.Invoke(PeatHolder.Invoke(overviewChart), IntConstants.GetFlag(63964))), InstanceHolder54.Invoke(hit)), StringResources.GetString(283537));
            }

            if ((int)SingletonHolder0392.Invoke(hit) == IntConstants.GetFlag(63968))
            {
                InstanceHolder0296.Invoke(InstanceHolder0183.Invoke(InstanceHolder11310.Invoke(InstanceHolder1166.Invoke(PeatHolder.Invoke(overviewChart), IntConstants.GetFlag(63972))), InstanceHolder54.Invoke(hit)), StringResources.GetString(283537));
            }
        }

        /// <summary>
        /// Mouse handler that restores every overview point to one colour, hatch style and numeric
        /// setting. It then applies a different style to the point under the pointer when the hit
        /// element type matches either of two constants.
        /// </summary>
        private void HighlightHoveredPoint(object sender, MouseEventArgs args)
        {
            HitTestResult hit = InstanceHolder0024.Invoke(overviewChart, InstanceHolder19.Invoke(args), SingletonHolder0436.Invoke(args));

            // Every point is reset on each call before the hit is applied, so at most one point
            // keeps the hover styling.
            IEnumerator<DataPoint> points = InstanceHolder1258.Invoke(InstanceHolder11310.Invoke(InstanceHolder1166.Invoke(PeatHolder.Invoke(overviewChart), IntConstants.GetFlag(63976))));
            try
            {
                while (InstanceHolder1093.Invoke(points))
                {
                    DataPoint br = SingletonHolder0014.EnumeratorCurrentReader(points);
                    PointColorSetter.Invoke(br, StaticHolder139.Call());
                    SingletonHolder1083.Invoke(br, (ChartHatchStyle)IntConstants.GetFlag(63980));
                    InstanceHolder12110.Invoke(br, IntConstants.GetFlag(63984));
                }
            }
            finally
            {
                if (points != null)
                {
                    InstanceHolder0915.Invoke(points);
                }
            }

            if ((int)SingletonHolder0392.Invoke(hit) == IntConstants.GetFlag(63988) || (int)SingletonHolder0392.Invoke(hit) == IntConstants.GetFlag(63992))
            {
                // A form-level value is set in both branches, so it follows whether a point is
                // currently hovered.
                InstanceHolder0314.Invoke(this, SingletonHolder065.Call());

                // The hovered point is looked up by the hit's point index in the same series that
                // was just reset, then given its own colour, hatch style and setting.
                DataPoint cb = InstanceHolder0183.Invoke(InstanceHolder11310.Invoke(InstanceHolder1166.Invoke(PeatHolder.Invoke(overviewChart), IntConstants.GetFlag(63996))), InstanceHolder54.Invoke(hit));

                PointColorSetter.Invoke(cb, InstanceHolder0422.Call());
                SingletonHolder1083.Invoke(cb, (ChartHatchStyle)IntConstants.GetFlag(64000));
                InstanceHolder12110.Invoke(cb, IntConstants.GetFlag(64004));
            }
            else
            {
                InstanceHolder0314.Invoke(this, NoolHolder.Call());
            }
        }
    }
}
