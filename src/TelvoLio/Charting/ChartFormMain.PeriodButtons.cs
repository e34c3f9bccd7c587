/*
 * Builds two year-based chart reports from button clicks, plus a helper that changes the opacity
 * of a chart's points. Each handler takes a year, either from a button's text or from the clock.
 * It builds two fixed dates in that year, formats them as the chart title and subtitle, and passes
 * them with a report key to BuildChartReport. It then rewrites a pair of buttons with the years on
 * either side, so the next click steps through years. buttonWeek, buttonMonth and
 * CurrentYearFirstReport share one report and button pair; buttonQuarter and
 * CurrentYearSecondReport share the other.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using Singletons;

namespace TelvoLio.Charting
{
	public partial class ChartFormMain : OfficeForm
	{
		/// <summary>
		/// Replaces the alpha of every point in every series while keeping its red, green and blue,
		/// so 0 makes points fully transparent and 255 fully opaque.
		/// </summary>
		private void SetChartTransparency(Chart chart, byte alpha)
		{
			// Palette colours are applied first so that automatically coloured points hold a
			// concrete colour before their alpha is replaced.
			chart.ApplyPaletteColors();
			using (IEnumerator<Series> enumerator = chart.Series.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					using (IEnumerator<DataPoint> enumerator2 = enumerator.Current.Points.GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							DataPoint current = enumerator2.Current;
							current.Color = Color.FromArgb(alpha, current.Color);
						}
					}
				}
			}
		}

		private void buttonWeek_Click(object sender, EventArgs e)
		{
			DateTime dateTime;
			DateTime dateTime2;
			DateTime dateTime3;
			DateTime dateTime4;
			// The button text is expected to be a bare year. A resource prefix is joined to it so
			// Convert.ToDateTime can read it, and only the Year of the result is used. Text that
			// does not parse throws FormatException.
			DateTime selected = Convert.ToDateTime(StringResources.GetString(283568) + this.buttonWeek.Text);
			dateTime = new DateTime(selected.Year, IntConstants.GetFlag(64604), IntConstants.GetFlag(64608));
			selected = Convert.ToDateTime(StringResources.GetString(283568) + this.buttonWeek.Text);
			dateTime2 = new DateTime(selected.Year, IntConstants.GetFlag(64612), IntConstants.GetFlag(64616));
			// chartTitle and chartSubtitle are members of the form, overwritten on every click
			// before the report is built.
			chartTitle = dateTime.ToString(StringResources.GetString(26347));
			chartSubtitle = dateTime2.ToString(StringResources.GetString(26347));
			BuildChartReport(chartTitle, chartSubtitle, StringResources.GetString(268753));
			// int.Parse reads the same text as a whole number, so it must be digits only. For
			// example, text 2020 gives neighbours of 2020 minus and 2020 plus the looked-up
			// offsets. A result outside the years DateTime accepts throws
			// ArgumentOutOfRangeException.
			dateTime3 = new DateTime(int.Parse(this.buttonWeek.Text) - IntConstants.GetFlag(64620), IntConstants.GetFlag(64624), IntConstants.GetFlag(64628));
			dateTime4 = new DateTime(int.Parse(this.buttonWeek.Text) + IntConstants.GetFlag(64632), IntConstants.GetFlag(64636), IntConstants.GetFlag(64640));
			// buttonWeek gets the earlier year and buttonMonth the later one, whichever of the two
			// was clicked.
			this.buttonWeek.Text = dateTime3.ToString(StringResources.GetString(207049));
			this.buttonMonth.Text = dateTime4.ToString(StringResources.GetString(207049));
		}

		private void CurrentYearFirstReport_Click(object sender, EventArgs e)
		{
			DateTime dateTime;
			DateTime dateTime2;
			DateTime dateTime3;
			DateTime dateTime4;
			// The year comes from the local clock instead of a button, so this click recentres the
			// buttonWeek and buttonMonth pair on the current year.
			DateTime now = DateTime.Now;
			dateTime = new DateTime(now.Year, IntConstants.GetFlag(64644), IntConstants.GetFlag(64648));
			now = DateTime.Now;
			dateTime2 = new DateTime(now.Year, IntConstants.GetFlag(64652), IntConstants.GetFlag(64656));
			chartTitle = dateTime.ToString(StringResources.GetString(26347));
			chartSubtitle = dateTime2.ToString(StringResources.GetString(26347));
			BuildChartReport(chartTitle, chartSubtitle, StringResources.GetString(268753));
			now = DateTime.Now;
			dateTime3 = new DateTime(now.Year - IntConstants.GetFlag(64660), IntConstants.GetFlag(64664), IntConstants.GetFlag(64668));
			now = DateTime.Now;
			dateTime4 = new DateTime(now.Year + IntConstants.GetFlag(64672), IntConstants.GetFlag(64676), IntConstants.GetFlag(64680));
			this.buttonWeek.Text = dateTime3.ToString(StringResources.GetString(207049));
			this.buttonMonth.Text = dateTime4.ToString(StringResources.GetString(207049));
		}

		private void buttonMonth_Click(object sender, EventArgs e)
		{
			DateTime dateTime;
			DateTime dateTime2;
			DateTime dateTime3;
			DateTime dateTime4;
			DateTime selected = Convert.ToDateTime(StringResources.GetString(283568) + this.buttonMonth.Text);
			dateTime = new DateTime(selected.Year, IntConstants.GetFlag(64684), IntConstants.GetFlag(64688));
			selected = Convert.ToDateTime(StringResources.GetString(283568) + this.buttonMonth.Text);
			dateTime2 = new DateTime(selected.Year, IntConstants.GetFlag(64692), IntConstants.GetFlag(64696));
			chartTitle = dateTime.ToString(StringResources.GetString(26347));
			chartSubtitle = dateTime2.ToString(StringResources.GetString(26347));
			BuildChartReport(chartTitle, chartSubtitle, StringResources.GetString(268753));
			// buttonMonth.Text is read for both neighbours before the lines below overwrite it.
			// Moving those writes above this point would shift the later year.
			dateTime3 = new DateTime(int.Parse(this.buttonMonth.Text) - IntConstants.GetFlag(64700), IntConstants.GetFlag(64704), IntConstants.GetFlag(64708));
			dateTime4 = new DateTime(int.Parse(this.buttonMonth.Text) + IntConstants.GetFlag(64712), IntConstants.GetFlag(64716), IntConstants.GetFlag(64720));
			this.buttonWeek.Text = dateTime3.ToString(StringResources.GetString(207049));
			this.buttonMonth.Text = dateTime4.ToString(StringResources.GetString(207049));
		}

		private void buttonQuarter_Click(object sender, EventArgs e)
		{
			DateTime dateTime;
			DateTime dateTime2;
			DateTime dateTime3;
			DateTime dateTime4;
			DateTime selected = Convert.ToDateTime(StringResources.GetString(283568) + this.buttonQuarter.Text);
			dateTime = new DateTime(selected.Year, IntConstants.GetFlag(64724), IntConstants.GetFlag(64728));
			selected = Convert.ToDateTime(StringResources.GetString(283568) + this.buttonQuarter.Text);
			dateTime2 = new DateTime(selected.Year, IntConstants.GetFlag(64732), IntConstants.GetFlag(64736));
			chartTitle = dateTime.ToString(StringResources.GetString(26347));
			chartSubtitle = dateTime2.ToString(StringResources.GetString(26347));
			// This handler passes a different report key from the week and month handlers, and it
			// updates buttonQuarter and buttonYear instead.
			BuildChartReport(chartTitle, chartSubtitle, StringResources.GetString(269502));
			dateTime3 = new DateTime(int.Parse(this.buttonQuarter.Text) - IntConstants.GetFlag(64740), IntConstants.GetFlag(64744), IntConstants.GetFlag(64748));
			dateTime4 = new DateTime(int.Parse(this.buttonQuarter.Text) + IntConstants.GetFlag(64752), IntConstants.GetFlag(64756), IntConstants.GetFlag(64760));
			this.buttonQuarter.Text = dateTime3.ToString(StringResources.GetString(207049));
			this.buttonYear.Text = dateTime4.ToString(StringResources.GetString(207049));
		}

		private void CurrentYearSecondReport_Click(object sender, EventArgs e)
		{
			DateTime dateTime;
			DateTime dateTime2;
			DateTime dateTime3;
			DateTime dateTime4;
			// As with the first current-year handler, the clock supplies the year, which recentres
			// the buttonQuarter and buttonYear pair.
			DateTime now = DateTime.Now;
			dateTime = new DateTime(now.Year, IntConstants.GetFlag(64764), IntConstants.GetFlag(64768));
			now = DateTime.Now;
			dateTime2 = new DateTime(now.Year, IntConstants.GetFlag(64772), IntConstants.GetFlag(64776));
			chartTitle = dateTime.ToString(StringResources.GetString(26347));
			chartSubtitle = dateTime2.ToString(StringResources.GetString(26347));
			BuildChartReport(chartTitle, chartSubtitle, StringResources.GetString(269502));
			now = DateTime.Now;
			dateTime3 = new DateTime(now.Year - IntConstants.GetFlag(64780), IntConstants.GetFlag(64784), IntConstants.GetFlag(64788));
			now = DateTime.Now;
			dateTime4 = new DateTime(now.Year + IntConstants.GetFlag(64792), IntConstants.GetFlag(64796), IntConstants.GetFlag(64800));
			this.buttonQuarter.Text = dateTime3.ToString(StringResources.GetString(207049));
			this.buttonYear.Text = dateTime4.ToString(StringResources.GetString(207049));
		}
	}
}
