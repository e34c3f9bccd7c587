/*
 * A dashboard form that fills two labels from scalar queries and reloads its grids for a chosen
 * category. Two check-box handlers only record that category in a shared string field. Nothing
 * reloads until RefreshLabels runs, which reads the field and passes it to RefreshGrids and
 * LoadRecords. RefreshLabels also enables or disables the date pickers and runs both queries
 * through a single connection object created with the form.
 */
using System;
using Dapper;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using ScrollableControl = System.Windows.Forms.ScrollableControl;

namespace TelvoLio.Dashboad.QuickView
{
    public partial class QuickView : OfficeForm
    {
        /// <summary>
        /// The controls declared from here on are created by InitializeComponent. The constructor
        /// calls it first, so the handlers below can rely on these fields being set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel mainLayout;
        private System.Windows.Forms.TableLayoutPanel filterLayout;
        private System.Windows.Forms.Panel filterPanel;
        private CheckBoxX dateFilterCheck;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput endDatePicker;
        private LabelX startDateLabel;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput startDatePicker;
        private LabelX endDateLabel;
        private LabelX filterTitleLabel;
        private CheckBoxX dateFilterCheckBox;
        private LabelX statusLabel;
        private System.Windows.Forms.TableLayoutPanel gridsLayout;
        private System.Windows.Forms.TableLayoutPanel summaryLayout;
        private DataGridViewX overdueGrid;
        private LabelX primaryGridLabel;
        private System.Windows.Forms.TableLayoutPanel primaryGridLayout;
        private DataGridViewX closedGrid;
        private LabelX secondaryGridLabel;
        private System.Windows.Forms.TableLayoutPanel secondaryGridLayout;
        private DataGridViewX reviewGrid;
        private LabelX tertiaryGridLabel;
        private System.Windows.Forms.TableLayoutPanel tertiaryGridLayout;
        private DataGridViewX quaternaryGrid;
        private LabelX quaternaryGridLabel;
        private System.Windows.Forms.TableLayoutPanel quaternaryGridLayout;
        private DataGridViewX approvedGrid;
        private System.Windows.Forms.TableLayoutPanel quinaryGridLayout;
        private DataGridViewX pendingGrid;
        private LabelX senaryGridLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn senaryNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn senaryValueColumn;
        private LabelX septenaryGridLabel;
        private System.Windows.Forms.TableLayoutPanel septenaryLayout;
        private LabelX errorLabel;
        private LabelX totalLabel;
        private System.Windows.Forms.TableLayoutPanel totalLayout;
        private LabelX averageLabel;
        private System.Windows.Forms.TableLayoutPanel averageLayout;
        private System.Windows.Forms.TableLayoutPanel detailLayout;
        private DataGridViewX detailGrid;
        private LabelX detailGridLabel;
        private System.Windows.Forms.TableLayoutPanel detailGridLayout;
        private DataGridViewX detailGrid2;
        private LabelX historyGridLabel;
        private System.Windows.Forms.TableLayoutPanel historyLayout;
        private DataGridViewX itemGrid;
        private LabelX noteGridLabel;
        private System.Windows.Forms.TableLayoutPanel noteLayout;
        private DataGridViewX auditGrid;
        private LabelX auditGridLabel;
        private System.Windows.Forms.TableLayoutPanel auditLayout;
        private DataGridViewX closedGrid2;
        private LabelX logGridLabel;
        private System.Windows.Forms.TableLayoutPanel logLayout;
        private DataGridViewX archiveGrid;
        private LabelX archiveGridLabel;
        private System.Windows.Forms.TableLayoutPanel archiveLayout;
        private LabelX footerLabel;
        private LabelX footerNoteLabel;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn refreshNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn refreshValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn amountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ownerColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn referenceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn branchColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn regionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn departmentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn projectColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn priorityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn updatedColumn;

        /// <summary>
        /// One connection object per form, built when the form is constructed and reused by both
        /// queries in RefreshLabels.
        /// </summary>
        DBConnect connection = new DBConnect("GWTOnline");
        /// <summary>
        /// The check-box handlers write this field and RefreshLabels reads it. It starts as
        /// "Today's", so a refresh before any box is ticked still passes a category.
        /// </summary>
        string selectedCategory = "Today's";
        public QuickView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the view in a fixed order: first the date pickers, then the two labels, then
        /// grids and records for the current category.
        /// </summary>
        private void RefreshLabels(object sender, EventArgs e)
        {
            // This chained assignment gives both pickers the same Boolean. They are editable only
            // while dateFilterCheck is ticked and disabled otherwise.
            endDatePicker.Enabled =
            startDatePicker.Enabled = dateFilterCheck.Checked == true;
            // Each query is called by name with two empty strings. Convert.ToString turns a null
            // or DBNull result into an empty string, so the label goes blank instead of throwing.
            var data = connection.ExecuteScalar("TotalLicenseeReviewed", "", "");
            errorLabel.Text = Convert.ToString(data);
            var data1 = connection.ExecuteScalar("LastLoginFailed", "", "");
            footerLabel.Text = Convert.ToString(data1);
            // The category passed here is whatever the most recently ticked box wrote. For
            // example, ticking dateFilterCheckBox and then refreshing passes "Yesterday's" to both
            // calls.
            RefreshGrids(selectedCategory);
            LoadRecords(selectedCategory);
        }

        private void OnPlaceholderEvent(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only ticking the box changes anything; unticking leaves selectedCategory as it was. No
        /// refresh starts here, so the grids change only on the next RefreshLabels call.
        /// </summary>
        private void OnDateFilterChanged(object sender, EventArgs e)
        {
            if (dateFilterCheck.Checked)
            {
                selectedCategory = "Today's";
            }
        }

        /// <summary>
        /// Works like the handler above, using dateFilterCheckBox and "Yesterday's". Both handlers
        /// write the same field, so the box ticked most recently decides the category, even while
        /// the other box stays ticked.
        /// </summary>
        private void OnShowClosedChanged(Object sender, EventArgs e)
        {
            if (dateFilterCheckBox.Checked)
            {
                selectedCategory = "Yesterday's";
            }
        }
    }
}
