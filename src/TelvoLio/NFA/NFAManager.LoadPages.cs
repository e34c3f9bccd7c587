/*
 * Fills parts of the NFA manager form from the database and sets up its grids. LoadPages looks up
 * one parameter value using the first code in a semicolon-separated list, then copies that value
 * into all nine filter boxes. LoadRecords binds a fixed list of codes and labels to the record
 * grid. ConfigureGridColumns puts custom editors on named columns of the detail, summary and
 * catalog grids, and the refresh and save handlers hand off to LoadCatalog and LoadSecondTable.
 */
using TelvoLio.Controls;
using TelvoLio.Core;
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using IO = System.IO;
using OleDb = System.Data.OleDb;

namespace TelvoLio.NFA
{
    public partial class NFAManager : OfficeForm
    {
        #region Methods

        private void LoadPages(string pageCodes)
        {
            var codes = pageCodes;
            var separators = new[] {';'};
            // Only the first entry is used below; for "ABC ; DEF" the lookup code becomes "ABC"
            // after trimming.
            var parts = codes.Split(separators);
            if (parts.Length == 0)
            {
                return;
            }

            var query = @"
SELECT 	VAL_PARAMETERS VAL 
FROM REFDB.R_NFA_PARAMETERS
WHERE KEY_CODE = :Code
AND VAL_RELEVANT = 1
";
            // The trimmed code is bound to the :Code parameter, and only rows with VAL_RELEVANT =
            // 1 are returned; the result stays in the NinthTable field.
            NinthTable = database.GetDataTable(query, parts[0].Trim());
            // Exactly one row is required; with no match or several matches, the filter boxes keep
            // their current text.
            if (NinthTable.Rows.Count == 1)
            {
                // The same single value is written into every filter box.
                filterTextBox7.Text = NinthTable.Rows[0]["VAL"].ToString();
                filterTextBox6.Text = NinthTable.Rows[0]["VAL"].ToString();
                filterTextBox5.Text = NinthTable.Rows[0]["VAL"].ToString();
                filterTextBox4.Text = NinthTable.Rows[0]["VAL"].ToString();
                filterTextBox3.Text = NinthTable.Rows[0]["VAL"].ToString();
                filterTextBox2.Text = NinthTable.Rows[0]["VAL"].ToString();
                filterTextBox1.Text = NinthTable.Rows[0]["VAL"].ToString();
                filterTextBox9.Text = NinthTable.Rows[0]["VAL"].ToString();
                filterTextBox8.Text = NinthTable.Rows[0]["VAL"].ToString();
            }
        }

        private void LoadRecords()
        {
            // The list is built inline from DUAL rows rather than read from a table, so adding a
            // status means adding a UNION ALL line here; the codes skip 6 and 7 and include
            // negatives.
            var query = @"
SELECT 0 COD, 'Ã  PEU PRÃŠT' LIB FROM DUAL
UNION ALL SELECT 1 COD, 'EN COURS DEPOT' LIB FROM DUAL
UNION ALL SELECT 2 COD, 'PEREMPTION TEST CANCER' LIB FROM DUAL
UNION ALL SELECT 3 COD, 'EN ATTENTE DE TESTS' LIB FROM DUAL
UNION ALL SELECT 4 COD, 'PRET Ã€ PRESTER' LIB FROM DUAL
UNION ALL SELECT 5 COD, 'PRÃŠT INDISPONIBLE' LIB FROM DUAL
UNION ALL SELECT 8 COD, 'PRÃŠT SUSPECT' LIB FROM DUAL
UNION ALL SELECT -1 COD, 'INDISPONIBLE CIBLE SYMBIOSE' LIB FROM DUAL
UNION ALL SELECT -2 COD, 'PRET SUSPENDU' LIB FROM DUAL
UNION ALL SELECT -3 COD, 'DECÃ‰DÃ‰' LIB FROM DUAL
";
            TenthTable = database.GetDataTable(query);
            // The result is kept in TenthTable and bound directly as the grid's data source.
            recordGrid.PrimaryGrid.DataSource = TenthTable;
        }

        private void ConfigureGridColumns()
        {
            var detailPanel = detailGrid.PrimaryGrid;
            // Columns are looked up by name, so renaming a grid column needs the matching string
            // changed here; each image column gets iconImages with stretch sizing as editor
            // parameters.
            detailPanel.Columns["GRD_ITEMSTOCKCONDITION"].EditorType = typeof(PageColumnType);
            var detailImageColumn = detailPanel.Columns["GRD_COLUMN_IMGCODE"];
            detailImageColumn.EditorType = typeof(ImageEditControlPrimary);
            detailImageColumn.EditorParams = new object[] {iconImages, ImageSizeMode.Stretch};

            var summaryPanel = summaryGrid.PrimaryGrid;
            summaryPanel.Columns["GRD_ITEMSTOCKCONDITION"].EditorType = typeof(PageColumnType);
            var summaryImageColumn = summaryPanel.Columns["GRD_COLUMN_IMGCODE"];
            summaryImageColumn.EditorType = typeof(ImageEditControlPrimary);
            summaryImageColumn.EditorParams = new object[] {iconImages, ImageSizeMode.Stretch};

            var catalogPanel = CatalogGrid.PrimaryGrid;
            catalogPanel.Columns["GRD_ITEMSTOCKCONDITION"].EditorType = typeof(PageColumnType);
            var catalogImageColumn = catalogPanel.Columns["GRD_COLUMN_IMGCODE"];
            catalogImageColumn.EditorType = typeof(ImageEditControlPrimary);
            catalogImageColumn.EditorParams = new object[] {iconImages, ImageSizeMode.Stretch};

            // This column comes from SummaryGrid, not summaryGrid, and uses imageListSecond
            // instead of iconImages.
            var actionColumn = SummaryGrid.PrimaryGrid.Columns["GRD_EDDITEMS"];
            actionColumn.EditorType = typeof(ActionColumnType);
            actionColumn.EditorParams = new object[] {imageListSecond, ImageSizeMode.Stretch};
        }

        #endregion

        private void HandleRefreshClick(object sender,
            System.EventArgs e)
        {
            // Refresh only reloads the catalog.
            LoadCatalog();
        }

        private void HandleSaveClick(object sender,
            System.EventArgs e)
        {
            // Save calls LoadSecondTable and nothing else.
            LoadSecondTable();
        }
    }
}
