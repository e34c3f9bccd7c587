/*
 * Builds and updates the disposition and acquisition tables that back this form, using values
 * taken from its date pickers, combo boxes and text boxes. BuildDispositionTable returns a new
 * eight-column table holding one row of the current entries. ApplyDisposalRows writes those
 * entries into every flagged row of firearmTable, and OnRowCountChanged calls it only past a
 * status threshold. ImportAcquisitionRows copies each qualifying source row into acquisitionTable,
 * merged with records it fills from auditLog.
 */
namespace TelvoLio.AssemblyDispose
{
	using global::System;
	using global::System.Collections;
	using global::System.Data;
	using global::DataAccess;
	using global::DevComponents.DotNetBar;
	using global::TelvoLio.NFA;
	using ResourceStrings = global::DataAccess.ResourceStrings;
	using EnumeratorCurrent = global::DataAccess.EnumeratorCurrent;
	using SingletonHolder119 = global::DataAccess.SingletonHolder119;

	public partial class AssemblyDisposition : OfficeForm
	{
		/// <summary>
		/// Every column is added as a string column, and each row value is stored under the same
		/// ResourceStrings key that named its column, so the column list and the assignments must
		/// be changed together.
		/// </summary>
		private DataTable BuildDispositionTable()
		{
			DataTable table = DataTableFactory.Create();
			SingletonHolder0942.Invoke(SingletonHolder67.Invoke(table), ResourceStrings.Get(32756), TypeResolver.Create(typeof(string).TypeHandle));
			SingletonHolder0942.Invoke(SingletonHolder67.Invoke(table), ResourceStrings.Get(32681), TypeResolver.Create(typeof(string).TypeHandle));
			SingletonHolder0942.Invoke(SingletonHolder67.Invoke(table), ResourceStrings.Get(33006), TypeResolver.Create(typeof(string).TypeHandle));
			SingletonHolder0942.Invoke(SingletonHolder67.Invoke(table), ResourceStrings.Get(32878), TypeResolver.Create(typeof(string).TypeHandle));
			SingletonHolder0942.Invoke(SingletonHolder67.Invoke(table), ResourceStrings.Get(32932), TypeResolver.Create(typeof(string).TypeHandle));
			SingletonHolder0942.Invoke(SingletonHolder67.Invoke(table), ResourceStrings.Get(32947), TypeResolver.Create(typeof(string).TypeHandle));
			SingletonHolder0942.Invoke(SingletonHolder67.Invoke(table), ResourceStrings.Get(32964), TypeResolver.Create(typeof(string).TypeHandle));
			SingletonHolder0942.Invoke(SingletonHolder67.Invoke(table), ResourceStrings.Get(33050), TypeResolver.Create(typeof(string).TypeHandle));
			// The row is created from the table only after all eight columns exist, so every key
			// written below already has a column.
			DataRow row = SingletonHolder0132.Invoke(table);
			string dateColumn = ResourceStrings.Get(32756);
			DateTime disposedOn = SingletonHolder0883.Invoke(dateDisposed);
			// The disposal date is not stored as a DateTime; it is passed with resource string
			// 53071 to SingletonHolder0783.Create, and that result is stored in the first column.
			SingletonHolder0072.Invoke(row, dateColumn, SingletonHolder0783.Create(ref disposedOn, ResourceStrings.Get(53071)));
			SingletonHolder0072.Invoke(row, ResourceStrings.Get(32681), SingletonHolder126.Invoke(firearmsComboBox));
			SingletonHolder0072.Invoke(row, ResourceStrings.Get(33006), SingletonHolder126.Invoke(textBoxFFLValidator));
			SingletonHolder0072.Invoke(row, ResourceStrings.Get(32878), SingletonHolder126.Invoke(modelBox));
			SingletonHolder0072.Invoke(row, ResourceStrings.Get(32932), SingletonHolder126.Invoke(dispositionTypeBox));
			SingletonHolder0072.Invoke(row, ResourceStrings.Get(32947), SingletonHolder126.Invoke(caliberCombo));
			SingletonHolder0072.Invoke(row, ResourceStrings.Get(32964), SingletonHolder126.Invoke(notesTextBox));
			// Unlike the other columns, this value goes through Singleton045 before it is stored,
			// and it reads NotesBox, not the notesTextBox used for the column before it.
			SingletonHolder0072.Invoke(row, ResourceStrings.Get(33050), Singleton045.Invoke(SingletonHolder126.Invoke(NotesBox)));
			// The filled row is handed to SharedHolder12 with the table before the table is
			// returned, so callers get one populated row.
			SharedHolder12.Invoke(Singleton023.Invoke(table), row);
			return table;
		}

		private void ApplyDisposalRows()
		{
			int index = ConfigValues.GetInt(46480);
			// The row count is read again on every pass, so the loop bound follows any change in
			// the table's size.
			while (index < SingletonHolder010.Invoke(Singleton023.Invoke(firearmTable)))
			{
				// Only rows whose field 10052 converts to true are changed; the rest are left as
				// they are.
				if (BoolConverter.Create(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(firearmTable), index), ResourceStrings.Get(10052))))
				{
					// Each write looks up the row again by index, and all five fields come from
					// the form's current entries.
					SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(firearmTable), index), ResourceStrings.Get(20740), SingletonHolder0883.Invoke(dateDisposed));
					SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(firearmTable), index), ResourceStrings.Get(20786), SingletonHolder126.Invoke(firearmsComboBox));
					SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(firearmTable), index), ResourceStrings.Get(20830), SingletonHolder126.Invoke(textBoxFFLValidator));
					SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(firearmTable), index), ResourceStrings.Get(20872), SingletonHolder0883.Invoke(dateAcquired));
					SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(firearmTable), index), ResourceStrings.Get(21081), SingletonHolder126.Invoke(NotesBox));
				}
				index += ConfigValues.GetInt(46484);
			}
			// firearmTable goes to SingletonHolder1083 once, after the loop has finished, and not
			// after each row.
			SingletonHolder1083.Invoke(firearmTable);
		}

		private void OnRowCountChanged(object sender, EventArgs e)
		{
			// Updates run only when DisposalStatus is greater than the configured value; otherwise
			// the event does nothing.
			if (DisposalStatus > ConfigValues.GetInt(46488))
			{
				this.ApplyDisposalRows();
			}
		}

		/// <summary>
		/// insertIndex advances only after a row is added, so inserted rows keep the order of their
		/// source rows.
		/// </summary>
		private void ImportAcquisitionRows(DataTable sourceTable)
		{
			int insertIndex = ConfigValues.GetInt(46492);
			IEnumerator enumerator = SingletonHolder1133.Invoke(Singleton023.Invoke(sourceTable));
			try
			{
				while (EnumeratorMover.Invoke(enumerator))
				{
					DataRow sourceRow = (DataRow)EnumeratorCurrent.Invoke(enumerator);
					// Source rows whose field 45859 is true are skipped, and so are rows that
					// auditLog.CheckExists rejects for their field 20979.
					if (!BoolConverter.Create(RowFieldReader.Invoke(sourceRow, ResourceStrings.Get(45859))))
					{
						if (this.auditLog.CheckExists(InstanceHolder087.Invoke(RowFieldReader.Invoke(sourceRow, ResourceStrings.Get(20979)))))
						{
							this.auditLog.TryInsertRow(sourceRow);
							// disposeTable is filled from auditLog for this row's fields 7472 and
							// 20920, after TryInsertRow has been given the source row.
							this.disposeTable = this.auditLog.FillPagedTable(ResourceStrings.Get(93025), ConfigValues.GetInt(46496), ConfigValues.GetInt(46500), InstanceHolder087.Invoke(RowFieldReader.Invoke(sourceRow, ResourceStrings.Get(7472))), InstanceHolder087.Invoke(RowFieldReader.Invoke(sourceRow, ResourceStrings.Get(20920))), ConfigValues.GetInt(46504) != 0);
							SingletonHolder58.Invoke(this.disposeTable, ResourceStrings.Get(93313));
							// The first fill is tested here; the NFAFirearmData step runs only
							// when IsRowDisposable returns false.
							if (!this.IsRowDisposable(SingletonHolder0282.Invoke(Singleton023.Invoke(this.disposeTable), ConfigValues.GetInt(46508)), InstanceHolder087.Invoke(RowFieldReader.Invoke(sourceRow, ResourceStrings.Get(20979)))))
							{
								NFAFirearmData firearmData = FirearmDataFactory.Create(this.disposeTable, ConfigValues.GetInt(46512) != 0, ConfigValues.GetInt(46516) != 0, this.isLoaded);
								// The try/finally makes sure firearmData goes to
								// SingletonHolder119 even if SingletonHolder0412 throws.
								try
								{
									SingletonHolder0412.Invoke(firearmData);
								}
								finally
								{
									if (firearmData != null)
									{
										SingletonHolder119.Invoke(firearmData);
									}
								}
							}
							this.disposeTable = this.auditLog.FillPagedTable(ResourceStrings.Get(93025), ConfigValues.GetInt(46520), ConfigValues.GetInt(46524), InstanceHolder087.Invoke(RowFieldReader.Invoke(sourceRow, ResourceStrings.Get(7472))), InstanceHolder087.Invoke(RowFieldReader.Invoke(sourceRow, ResourceStrings.Get(20920))), ConfigValues.GetInt(46528) != 0);
							// A new row from acquisitionTable is placed at insertIndex, and every
							// assignment after this one targets that position.
							SingletonHolder107.Invoke(Singleton023.Invoke(acquisitionTable), SingletonHolder0132.Invoke(acquisitionTable), insertIndex);
							// Field 7472 is copied through SingletonHolder079.Create, while the
							// other fields pass through InstanceHolder087.
							SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(acquisitionTable), insertIndex), ResourceStrings.Get(7472), SingletonHolder079.Create(RowFieldReader.Invoke(sourceRow, ResourceStrings.Get(7472))));
							SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(acquisitionTable), insertIndex), ResourceStrings.Get(9717), InstanceHolder087.Invoke(RowFieldReader.Invoke(sourceRow, ResourceStrings.Get(20979))));
							SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(acquisitionTable), insertIndex), ResourceStrings.Get(9765), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(this.disposeTable), ConfigValues.GetInt(46532)), ResourceStrings.Get(93346))));
							SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(acquisitionTable), insertIndex), ResourceStrings.Get(9740), InstanceHolder087.Invoke(RowFieldReader.Invoke(sourceRow, ResourceStrings.Get(2154))));
							SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(acquisitionTable), insertIndex), ResourceStrings.Get(9681), InstanceHolder087.Invoke(RowFieldReader.Invoke(sourceRow, ResourceStrings.Get(9681))));
							SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(acquisitionTable), insertIndex), ResourceStrings.Get(35079), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(this.disposeTable), ConfigValues.GetInt(46536)), ResourceStrings.Get(35079))));
							SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(acquisitionTable), insertIndex), ResourceStrings.Get(35109), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(this.disposeTable), ConfigValues.GetInt(46540)), ResourceStrings.Get(35109))));
							SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(acquisitionTable), insertIndex), ResourceStrings.Get(9692), InstanceHolder087.Invoke(RowFieldReader.Invoke(sourceRow, ResourceStrings.Get(9692))));
							SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(acquisitionTable), insertIndex), ResourceStrings.Get(9639), InstanceHolder087.Invoke(RowFieldReader.Invoke(sourceRow, ResourceStrings.Get(9639))));
							// acquisitionTable goes to SingletonHolder1083 once for each row that
							// is added, after all nine fields are set.
							SingletonHolder1083.Invoke(acquisitionTable);
							insertIndex += ConfigValues.GetInt(46544);
						}
					}
				}
			}
			finally
			{
				// This disposes the enumerator when it implements IDisposable, just as a foreach
				// loop would, even if a row throws.
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					SingletonHolder119.Invoke(disposable);
				}
			}
		}
	}
}
