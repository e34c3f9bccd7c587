/*
 * Fills tables from acquisitionLog through FillPagedTable, each call taking a resource string, two
 * configured integers, two empty strings and a flag that is true when a third configured value is
 * nonzero. BindControls binds one such table to this control, LoadItemsTable and LoadEntriesTable
 * keep theirs in inventoryTable and manufacturerTable, AddColumns gives acquireTable four string
 * columns, and FindParentForm walks up the parent chain.
 */
using System.Data;

using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Utility;

using DevComponents.DotNetBar.SuperGrid;
using DataAccess;

namespace TelvoLio.AssemblyAcquire
{
 public partial class AcquireUC : UserControl
 {
  private void BindControls()
  {
   GridBinder.Bind(this, acquisitionLog.FillPagedTable(ResourceStrings.GetString(150642), ConfigValues.GetInt(51900), ConfigValues.GetInt(51904), string.Empty, string.Empty, ConfigValues.GetInt(51908) != 0));
   SingletonHolder107.Invoke(Singleton023.Invoke(InstanceHolder006.Get(this)), SingletonHolder0132.Invoke(InstanceHolder006.Get(this)), ConfigValues.GetInt(51912));
   SingletonHolder1083.Invoke(InstanceHolder006.Get(this));
  }
  private Form FindParentForm(Control context)
  {
   if (context is Form form) return form;
   // Recurses through Parent until a Form turns up, and returns null when the chain ends without
   // one or when context itself is null.
   return context == null ? null : FindParentForm(context.Parent);
  }
  private void AddColumns()
  {
   // Adding a column name that the collection already holds makes Add throw.
   DataColumnCollection Cols = acquireTable.Columns;

   Cols.Add(ResourceStrings.GetString(9692), typeof(string));
   Cols.Add(ResourceStrings.GetString(150741), typeof(string));
   Cols.Add(ResourceStrings.GetString(150766), typeof(string));
   Cols.Add(ResourceStrings.GetString(150779), typeof(string));
  }
  private void LoadItemsTable()
  {
   // Uses the same resource string as the grid table in BindControls, but with its own configured
   // values.
   inventoryTable = acquisitionLog.FillPagedTable(ResourceStrings.GetString(150642), ConfigValues.GetInt(51916), ConfigValues.GetInt(51920), string.Empty, string.Empty, ConfigValues.GetInt(51924) != 0);
   SingletonHolder58.Invoke(inventoryTable, ResourceStrings.GetString(46274));
  }
  private void LoadEntriesTable()
  {
   manufacturerTable = acquisitionLog.FillPagedTable(ResourceStrings.GetString(150802), ConfigValues.GetInt(51928), ConfigValues.GetInt(51932), string.Empty, string.Empty, ConfigValues.GetInt(51936) != 0);
   SingletonHolder58.Invoke(manufacturerTable, ResourceStrings.GetString(46024));
  }
 }
}
