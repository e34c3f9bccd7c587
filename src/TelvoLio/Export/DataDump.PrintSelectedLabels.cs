using System;
using System.IO;
using TelvoLio.Core;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data.SqlClient;
using DevComponents.DotNetBar.Controls;
using DYMO.Label.Framework;

namespace  TelvoLio.Export
{
  public partial class DataDump : DevComponents.DotNetBar.OfficeForm
  {
    /* 
     * Eventhandler for the select button.
     * Ticks or clears every row of the current grid,
     * swaps the button's caption and updates the label count.
     */
    private void RefreshPrintCount(object sender, System.EventArgs e)
    {
      if(includeSelectionOnly)
      {
        try
        {
          int tickedCount = 0;
          foreach(DataGridViewRow row in previewGrid.Rows)
          {
            // The caption decides the direction: while it reads the tick-all text every row is
            // ticked, otherwise every row is cleared.
            if(cancelButton.Text == StaticLists.LABEL_STRINGS[20])
            {
              row.Cells["lclogitstat"].Value = 1;
              tickedCount += 1;
            }
            else
              row.Cells["lclogitstat"].Value = 0;
          }

          // The caption is checked again after the loop and only then swapped, so the loop sees
          // the caption from before the click.
          if(cancelButton.Text == StaticLists.LABEL_STRINGS[20])
          {
            cancelButton.Text = StaticLists.LABEL_STRINGS[24];
            cancelButton.Image = Properties.Resources.UncheckAll;
          }
          else
          {
            cancelButton.Text = StaticLists.LABEL_STRINGS[20];
            cancelButton.Image = Properties.Resources.CheckAll;
          }

          // When rows are cleared tickedCount stays 0, which disables the print button.
          UpdatePrintButton(tickedCount);
          return;
        }
        catch {}
      }
      else
      {
        try
        {
          int tickedCount = 0;
          foreach(DataGridViewRow row in dataGridView.Rows)
          {
            if(cancelButton.Text == StaticLists.LABEL_STRINGS[20])
            {
              row.Cells["lclogitstat"].Value = 1;
              tickedCount += 1;
            }
            else
              row.Cells["lclogitstat"].Value = 0;
          }

          if(cancelButton.Text == StaticLists.LABEL_STRINGS[20])
          {
            cancelButton.Text = StaticLists.LABEL_STRINGS[24];
            cancelButton.Image = Properties.Resources.UncheckAll;
          }
          else
          {
            cancelButton.Text = StaticLists.LABEL_STRINGS[20];
            cancelButton.Image = Properties.Resources.CheckAll;
          }

          UpdatePrintButton(tickedCount);
          return;
        }
        catch {}
      }
    }

    /*
     * Counts the ticked rows of the current grid
     * and updates the label count on the print button.
     */
    private void CountMatchingRows()
    {
      int tickedCount = 0; // total ticked rows

      if(includeSelectionOnly)
      {
        try
        {
          foreach(DataGridViewRow row in previewGrid.Rows)
          {
            // The first cell holds the tick state; a value that cannot be converted throws, and
            // the empty catch then leaves the button unchanged.
            if(Convert.ToInt32(row.Cells[0].Value) == 1)
              tickedCount += 1;
          }

          UpdatePrintButton(tickedCount);
        }
        catch{}
      }
      else
      {
        try
        {
          foreach (DataGridViewRow  row in dataGridView.Rows)
          {
            if (Convert.ToInt32(row.Cells[0].Value) == 1)
              tickedCount = tickedCount+ 1;
          }

          UpdatePrintButton(tickedCount);
        }
        catch {}
      }
    }

    /*
     * Updates the caption of the print button with
     * the number of labels to print and enables it
     * when there is at least one.
     */
    private void UpdatePrintButton(int labelCount)
    {
      if(labelCount > 0)
      {
        exportButton.Enabled = true;
        if(labelCount == 1)
        {
          // The count is passed by ref so the text lookup can place it into the singular or plural
          // caption.
          exportButton.Text = StaticLists.getConstValue("ARKQUEUECANSINGLE", ref labelCount);
          return;
        }
        exportButton.Text = StaticLists.getConstValue("ARKQUEUECANPLURAL", ref labelCount);
        return;
      }
      
      // With no ticked rows the button shows the default caption and is disabled, so nothing can
      // be printed.
      exportButton.Text = StaticLists.LABEL_STRINGS[25];
      exportButton.Enabled = false;
    }

    private void PrintSelectedLabels(object sender, System.EventArgs e)
    { 
      //Check printer name
      if (StaticLists.isUsingDYMO)
      {
        string sPrintLabel = database.GetMachineSetting(StaticLists.WorkstationName, "DATADUMPLABEL", "", false);
        if (null != sPrintLabel && "" != sPrintLabel)
        {
          string[] sPrinterName = sPrintLabel.Split(StaticLists.PRINTER_DELIMITER.ToCharArray());
          // The setting is split on the printer delimiter: part 0 is the printer name, part 1 the
          // roll name and part 2 the label file under the DYMO library path.
          label = global::DYMO.Label.Framework.Label.Open(Path.Combine(StaticLists.Path2DymoLibs, sPrinterName[2]));
          bool useRollParams = false;
          ILabelWriterPrintParams m_frparams = new LabelWriterPrintParams();
          DataGridViewX grid = includeSelectionOnly ? previewGrid : dataGridView;
          try
          {
            foreach (DataGridViewRow  row in grid.Rows)
            {
              if (Convert.ToInt32(row.Cells[0].Value) == 1)
              {
                // The printer is looked up by name for every ticked row, so a printer removed
                // mid-run ends the loop and the error is shown to the user.
                IPrinter dprinter = Framework.GetPrinters()[sPrinterName[0]];
                if (dprinter is ILabelWriterPrinter)
                {
                  // The roll is only set on twin-roll printers; part 1 must then match a
                  // RollSelection name exactly or Enum.Parse throws and printing stops.
                  if (((ILabelWriterPrinter)dprinter).IsTwinTurbo)
                    m_frparams.RollSelection = (RollSelection)Enum.Parse(typeof(RollSelection), sPrinterName[1]);
                  useRollParams = true;
                }
                // PrintRow runs before each print so the shared label carries this row's data when
                // it is sent.
                PrintRow(row);
                if (useRollParams)
                  label.Print(dprinter, m_frparams);
                else
                  label.Print(dprinter);
              }
            }
          }
          catch (Exception ex)
          {
            MessageBox.Show(this, ex.Message);
          }
        }
      } 
    }
  }
}
