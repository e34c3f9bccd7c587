/*
 * Draws one printed page of inquiry details; its signature matches PrintPageEventHandler, and
 * every draw goes through the page event argument e. A single captured PointF acts as the cursor.
 * MoveTo overwrites it from coordinates stored in resources, and each later DrawLabel or DrawValue
 * uses whatever point is current, so the order of calls is the layout. Values come from rows of
 * firearmTable, detailTable and historyTable. After a fixed block, a branch chosen by one cell's
 * text adds more rows, and a guarded history line comes last.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.Inquire
{
  public partial class InquiryDetail : OfficeForm
  {
    private void PrintInquiryPage(object sender, PrintPageEventArgs e)
    {
      // Starts at the default (0,0) but is overwritten by the first MoveTo before anything is
      // drawn; the local functions below capture it, so they all share one position.
      PointF point = default(PointF);

      // Both coordinates are floats read from ResourceReader by key and passed with point by ref
      // to SingletonHolder055; this is the only place the shared cursor changes.
      void MoveTo(int xKey, int yKey) => SingletonHolder055.Call(ref point, ResourceReader.ReadSingle(xKey), ResourceReader.ReadSingle(yKey));

      // Labels take their text from StringTable by key and use bodyFont with headerFormat;
      // DrawValue takes ready text and uses footerFont with bodyFormat. Both pass the current
      // point, so a label and the value after it share one position unless a MoveTo comes between
      // them.
      void DrawLabel(int textKey) => SingletonHolder1113.Invoke(Marker116.Invoke(e), StringTable.ReadInternedString(textKey), bodyFont, SingletonHolder0375.Call(), point, headerFormat);

      void DrawValue(string text) => SingletonHolder1113.Invoke(Marker116.Invoke(e), text, footerFont, SingletonHolder0375.Call(), point, bodyFormat);

      // The row index is an Int32 read from ResourceReader and the column is named by an interned
      // string, so a cell is addressed by row number, then column name, on the table passed in.
      object CellValue(DataTable table, int rowKey, int columnKey) => InstanceHolder38.Invoke(SingletonHolder0274.Invoke(SingletonHolder0552.Invoke(table), ResourceReader.ReadInt32(rowKey)), StringTable.ReadInternedString(columnKey));

      // Every plain value on the page goes through this: CellValue turned into a string by
      // SingletonHolder1086.
      string CellText(DataTable table, int rowKey, int columnKey) => SingletonHolder1086.Invoke(CellValue(table, rowKey, columnKey));

      void DrawDate(int rowKey, int columnKey)
      {
        // Dates are not drawn as raw cell text: the cell is converted to DateTime by
        // SingletonHolder0694 and then formatted by SharedHolder139. The cell is always read from
        // firearmTable, whatever table the caller uses elsewhere.
        DateTime date = SingletonHolder0694.Call(CellValue(firearmTable, rowKey, columnKey));
        DrawValue(SharedHolder139.Call(ref date));
      }

      MoveTo(32248, 32252);
      // The heading uses titleFont and footerFormat, unlike the label and value helpers.
      SingletonHolder1113.Invoke(Marker116.Invoke(e), StringTable.ReadInternedString(120761), titleFont, SingletonHolder0375.Call(), point, footerFormat);
      MoveTo(32256, 32260);
      DrawLabel(120792);
      MoveTo(32264, 32268);
      DrawLabel(120831);
      DrawValue(CellText(firearmTable, 32272, 66722));
      MoveTo(32276, 32280);
      DrawLabel(120858);
      DrawValue(CellText(firearmTable, 32284, 66747));
      MoveTo(32288, 32292);
      DrawLabel(120877);
      DrawValue(CellText(firearmTable, 32296, 66764));
      MoveTo(32300, 32304);
      DrawLabel(120890);
      DrawValue(CellText(firearmTable, 32308, 66775));
      MoveTo(32312, 32316);
      DrawLabel(120919);
      DrawValue(CellText(firearmTable, 32320, 66800));
      MoveTo(32324, 32328);
      DrawLabel(120946);
      DrawValue(CellText(firearmTable, 32332, 66823));
      MoveTo(32336, 32340);
      DrawLabel(120975);
      DrawValue(CellText(firearmTable, 32344, 86919));
      MoveTo(32348, 32352);
      DrawLabel(121000);
      DrawValue(CellText(firearmTable, 32356, 66848));
      // This label is drawn with no value after it; the next MoveTo repositions before the date
      // row.
      MoveTo(32360, 32364);
      DrawLabel(121009);
      MoveTo(32368, 32372);
      DrawLabel(121048);
      DrawDate(32376, 100497);
      MoveTo(32380, 32384);
      DrawLabel(121059);
      DrawValue(CellText(firearmTable, 32388, 100545));
      MoveTo(32392, 32396);
      DrawLabel(121070);
      DrawValue(CellText(firearmTable, 32400, 100593));
      MoveTo(32404, 32408);
      DrawLabel(121087);
      DrawValue(CellText(firearmTable, 32412, 100653));
      MoveTo(32416, 32420);
      DrawLabel(56811);
      DrawValue(CellText(firearmTable, 32424, 100713));
      MoveTo(32428, 32432);
      DrawLabel(56781);
      DrawValue(CellText(firearmTable, 32436, 100761));
      MoveTo(32440, 32444);
      DrawLabel(121104);
      DrawValue(CellText(firearmTable, 32448, 100813));
      MoveTo(32452, 32456);
      DrawLabel(56729);
      DrawValue(CellText(firearmTable, 32460, 100857));
      MoveTo(32464, 32468);
      DrawLabel(121123);
      DrawValue(CellText(firearmTable, 32472, 100901));

      // This cell's text picks the extra block. Comparisons go through InstanceHolder141, and the
      // first branch accepts either of two stored strings.
      string itemType = CellText(firearmTable, 32476, 101553);
      if (InstanceHolder141.Call(itemType, StringTable.ReadInternedString(121134)) || InstanceHolder141.Call(itemType, StringTable.ReadInternedString(121143)))
      {
        MoveTo(32480, 32484);
        DrawLabel(121156);
        MoveTo(32488, 32492);
        DrawLabel(121048);
        DrawDate(32496, 100949);
        MoveTo(32500, 32504);
        DrawLabel(121203);
        DrawValue(CellText(firearmTable, 32508, 101421));
        // Each branch ends with a MoveTo that draws nothing itself. It sets where the history line
        // after the if chain lands; without it, that line would be placed at the branch's last row
        // position.
        MoveTo(32512, 32516);
      }
      else if (InstanceHolder141.Call(itemType, StringTable.ReadInternedString(120590)))
      {
        MoveTo(32520, 32524);
        DrawLabel(121156);
        MoveTo(32528, 32532);
        DrawLabel(121048);
        DrawDate(32536, 100949);
        MoveTo(32540, 32544);
        DrawLabel(121059);
        DrawValue(CellText(firearmTable, 32548, 101013));
        MoveTo(32552, 32556);
        DrawLabel(121070);
        DrawValue(CellText(firearmTable, 32560, 101077));
        MoveTo(32564, 32568);
        DrawLabel(121087);
        DrawValue(CellText(firearmTable, 32572, 101153));
        MoveTo(32576, 32580);
        DrawLabel(56811);
        DrawValue(CellText(firearmTable, 32584, 101229));
        MoveTo(32588, 32592);
        DrawLabel(56781);
        DrawValue(CellText(firearmTable, 32596, 101293));
        MoveTo(32600, 32604);
        DrawLabel(56755);
        DrawValue(CellText(firearmTable, 32608, 101361));
        MoveTo(32612, 32616);
        DrawLabel(121234);
        DrawValue(CellText(firearmTable, 32620, 101421));
        MoveTo(32624, 32628);
        DrawLabel(121123);
        DrawValue(CellText(firearmTable, 32632, 101553));
        // When SingletonHolder0674 returns true, one more row is drawn and the closing position
        // differs from the else path.
        if (SingletonHolder0674.Call())
        {
          MoveTo(32636, 32640);
          DrawLabel(121275);
          DrawValue(CellText(firearmTable, 32644, 115893));
          MoveTo(32648, 32652);
        }
        else
        {
          MoveTo(32656, 32660);
        }
      }
      else if (InstanceHolder141.Call(itemType, StringTable.ReadInternedString(120599)))
      {
        MoveTo(32664, 32668);
        DrawLabel(121156);
        MoveTo(32672, 32676);
        DrawLabel(121048);
        DrawDate(32680, 100949);
        MoveTo(32684, 32688);
        DrawLabel(121059);
        DrawValue(CellText(firearmTable, 32692, 101013));
        MoveTo(32696, 32700);
        DrawLabel(121070);
        DrawValue(CellText(firearmTable, 32704, 101077));
        MoveTo(32708, 32712);
        DrawLabel(121087);
        DrawValue(CellText(firearmTable, 32716, 101153));
        MoveTo(32720, 32724);
        DrawLabel(56811);
        DrawValue(CellText(firearmTable, 32728, 101229));
        MoveTo(32732, 32736);
        DrawLabel(56781);
        DrawValue(CellText(firearmTable, 32740, 101293));
        MoveTo(32744, 32748);
        DrawLabel(56755);
        DrawValue(CellText(firearmTable, 32752, 101361));
        MoveTo(32756, 32760);
        DrawLabel(56729);
        DrawValue(CellText(firearmTable, 32764, 101493));
        MoveTo(32768, 32772);
        DrawLabel(121123);
        DrawValue(CellText(firearmTable, 32776, 101553));
        MoveTo(32780, 32784);
      }
      else if (InstanceHolder141.Call(itemType, StringTable.ReadInternedString(120631)))
      {
        // Most values in this branch come from detailTable, while the date, the first value and
        // the item type still come from firearmTable.
        MoveTo(32788, 32792);
        DrawLabel(121288);
        MoveTo(32796, 32800);
        DrawLabel(121048);
        DrawDate(32804, 100949);
        MoveTo(32808, 32812);
        DrawLabel(121059);
        DrawValue(CellText(firearmTable, 32816, 101013));
        MoveTo(32820, 32824);
        DrawLabel(115282);
        DrawValue(CellText(detailTable, 32828, 120406));
        MoveTo(32832, 32836);
        DrawLabel(56811);
        DrawValue(CellText(detailTable, 32840, 120431));
        MoveTo(32844, 32848);
        DrawLabel(56781);
        DrawValue(CellText(detailTable, 32852, 120452));
        MoveTo(32856, 32860);
        DrawLabel(121325);
        DrawValue(CellText(detailTable, 32864, 120475));
        MoveTo(32868, 32872);
        DrawLabel(121342);
        DrawValue(CellText(detailTable, 32876, 120502));
        MoveTo(32880, 32884);
        DrawLabel(121123);
        DrawValue(CellText(firearmTable, 32888, 101553));
        MoveTo(32892, 32896);
        DrawLabel(121367);
        DrawValue(CellText(detailTable, 32900, 120535));
        MoveTo(32904, 32908);
        DrawLabel(121398);
        DrawValue(CellText(detailTable, 32912, 120564));
        MoveTo(32916, 32920);
      }
      else
      {
        // With no matching type, only the position for the history line is set.
        MoveTo(32924, 32928);
      }

      // Any exception while reading or drawing the history cell is caught and ignored, so the
      // method returns normally with the rest of the page already drawn.
      try
      {
        // The history row is drawn only when SharedHolder095 returns false for the cell's text;
        // the same cell is read a second time for drawing.
        if (!SharedHolder095.Call(CellText(historyTable, 32932, 120606)))
        {
          DrawLabel(121411);
          DrawValue(CellText(historyTable, 32936, 120606));
        }
      }
      catch
      {
      }
    }
  }
}
