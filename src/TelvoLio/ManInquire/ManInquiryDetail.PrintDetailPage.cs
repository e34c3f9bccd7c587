/*
 * Prints one page of detail. It draws a heading, then label and value pairs taken from the static
 * table, then one label and value from a second table. Positions, label text, row index and column
 * name all come from configuration and resource lookups keyed by the table's numbers. Each label
 * and its value share the same point, so adding a row to the table adds one printed field.
 */
using System.Drawing;
using System.Drawing.Printing;
using DevComponents.DotNetBar;
using DataAccess;

namespace TelvoLio.ManInquire
{
	public partial class ManInquiryDetail : OfficeForm
	{
		// Per printed field: x position key, y position key, label key, row index key, column key
		private static readonly int[,] detailFields = new int[,]
		{
			{ 38312, 38316, 85055, 38320, 9639 },
			{ 38324, 38328, 109294, 38332, 9664 },
			{ 38336, 38340, 85097, 38344, 9681 },
			{ 38348, 38352, 85026, 38356, 9692 },
			{ 38360, 38364, 109313, 38368, 9717 },
			{ 38372, 38376, 85110, 38380, 9740 },
			{ 38384, 38388, 87055, 38392, 9765 },
			{ 38396, 38400, 97177, 38404, 9788 },
			{ 38408, 38412, 109340, 38416, 13678 },
			{ 38420, 38424, 109367, 38428, 9820 },
			{ 38432, 38436, 109394, 38440, 9843 },
			{ 38444, 38448, 109427, 38452, 9872 },
			{ 38456, 38460, 109460, 38464, 9901 },
			{ 38468, 38472, 109487, 38476, 9924 },
			{ 38480, 38484, 109516, 38488, 9949 },
			{ 38492, 38496, 109541, 38500, 9970 },
			{ 38504, 38508, 109566, 38512, 9991 },
			{ 38516, 38520, 109593, 38524, 20740 },
			{ 38528, 38532, 109628, 38536, 20786 },
			{ 38540, 38544, 109663, 38548, 20830 },
			{ 38552, 38556, 109698, 38560, 20872 },
			{ 38564, 38568, 109739, 38572, 20920 },
			{ 38576, 38580, 109772, 38584, 20979 },
			{ 38588, 38592, 109823, 38596, 21021 },
			{ 38600, 38604, 109872, 38608, 21081 }
		};

		private void PrintDetailPage(object sender, PrintPageEventArgs e)
		{
			// One point is reused for every draw, and each SetPoint call overwrites it by
			// reference before the next string is drawn.
			PointF point = default(PointF);
			SingletonHolder1243.SetPoint(ref point, ConfigValues.GetSingle(38304), ConfigValues.GetSingle(38308));
			GraphicsDrawer.DrawString(PrintArgsAccessor.GetGraphics(e), ResourceStrings.GetString(109263), headingFont, BrushProvider.GetBrush(), point, cellStringFormat);
			// The row count comes from GetLength(0), so the loop covers exactly the rows in
			// detailFields.
			for (int i = 0; i < detailFields.GetLength(0); i++)
			{
				SingletonHolder1243.SetPoint(ref point, ConfigValues.GetSingle(detailFields[i, 0]), ConfigValues.GetSingle(detailFields[i, 1]));
				GraphicsDrawer.DrawString(PrintArgsAccessor.GetGraphics(e), ResourceStrings.GetString(detailFields[i, 2]), labelFont, BrushProvider.GetBrush(), point, headerStringFormat);
				// The row is picked by a configured integer index and the column by a
				// resource-string name. The value then shares its label's point and differs only
				// in font and string format.
				GraphicsDrawer.DrawString(PrintArgsAccessor.GetGraphics(e), InstanceHolder087.ToText(RowFieldReader.GetField(SingletonHolder0282.GetRow(Singleton023.GetRows(detailTable), ConfigValues.GetInt32(detailFields[i, 3])), ResourceStrings.GetString(detailFields[i, 4]))), valueFont, BrushProvider.GetBrush(), point, bodyFormat);
			}
			SingletonHolder1243.SetPoint(ref point, ConfigValues.GetSingle(38612), ConfigValues.GetSingle(38616));
			GraphicsDrawer.DrawString(PrintArgsAccessor.GetGraphics(e), ResourceStrings.GetString(88359), labelFont, BrushProvider.GetBrush(), point, headerStringFormat);
			// Any exception while reading or drawing the history value is swallowed. The page then
			// finishes with that label printed and no value beside it.
			try
			{
				GraphicsDrawer.DrawString(PrintArgsAccessor.GetGraphics(e), InstanceHolder087.ToText(RowFieldReader.GetField(SingletonHolder0282.GetRow(Singleton023.GetRows(historyTable), ConfigValues.GetInt32(38620)), ResourceStrings.GetString(83120))), valueFont, BrushProvider.GetBrush(), point, bodyFormat);
			}
			catch
			{
			}
		}
	}
}
