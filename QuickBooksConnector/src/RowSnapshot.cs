/*
 * Captures the current row of an IResultSet as a list of named, typed column values and hands them
 * out by position or as a plain object array. The constructor reads the row at once, so the result
 * set must already sit on the row to capture. Any exception while reading is swallowed, which can
 * leave a partial or empty snapshot. Column sizes are cached by lowercased name on the first read
 * and used to cut over-long type 16 values when the options skip errors.
 */
using System;
using EvdeFen.Sql;

namespace QuickBooksConnector
{
	internal class RowSnapshot
	{
		private ExpressionList<ColumnValue> columns;

		/// <summary>
		/// Counts the column values added, not result rows, and stops growing at the first column
		/// whose ColumnValue could not be built.
		/// </summary>
		public int RowCount;

		private IResultSet resultSet;

		private ProcessorOptions options;

		private Boolean sizesLoaded;

		/// <summary>
		/// Lowercased column name mapped to its declared size, filled once per snapshot; lookups
		/// below lowercase the name the same way.
		/// </summary>
		private KeyIndexMap<System.String, int> columnSizes;

		internal RowSnapshot(IResultSet result, ProcessorOptions processorOptions)
		{
			resultSet = result;
			options = processorOptions;
			sizesLoaded = false;
			try
			{
				ReadRow();
			}
			catch (Exception)
			{
			}
		}

		private void LoadColumnSizes(ColumnInfo[] metadata)
		{
			columnSizes = new KeyIndexMap<System.String, int>();

			for (int index = 0; index < metadata.Length; index++)
			{
				ColumnInfo column = metadata[index];
				int size = column.GetColumnSize();
				columnSizes.u(column.GetColumnName().ToLower(), size);
			}
			sizesLoaded = true;
		}

		public ColumnValue GetRow(int index)
		{
			// Null when the row was never read, for example with a null result set.
			ColumnValue value = columns == null ? null : columns.ItemAt(index);

			return value;
		}

		private void ReadRow()
		{
			ColumnInfo[] metadata;

			if (resultSet == null)
			{
				return;
			}
			columns = new ExpressionList<ColumnValue>();
			int index;

			RowCount = 0;

			metadata = resultSet.GetMetadata();

			if (!sizesLoaded)
			{
				LoadColumnSizes(metadata);

			}
			for (index = 0; index < metadata.Length; index++)
			{
				object value = resultSet.GetValue(index);
				System.String name = metadata[index].GetColumnName();

				// When skipping errors, values of type 16 longer than their column's declared size
				// are cut to that size; null values are left as they are.
				if (metadata[index].GetDataType() == 16 && options.IsSkipErrors() == true && value != null && value.ToString().Length > columnSizes.g(name.ToLower()))
				{
					value = value.ToString().Substring(0, columnSizes.g(name.ToLower()));
				}
				try
				{
					ColumnValue column = new ColumnValue(name, metadata[index].GetDataType(), metadata[index].GetColumnSize(), value);
					this.columns.Add(column);
					RowCount++;
				}
				catch (Exception)
				{
					return;
				}
			}
		}

		public object[] ToValues()
		{
			object[] values;
			int index;
			ColumnValue column;
			object[] result;
			if (columns == null)
			{
				result = null;
			}
			else
			{
				values = new object[columns.GetCount()];
				index = 0;
				using (RowEnumerator<ColumnValue> enumerator = columns.CreateEnumerator())
				{
					while (enumerator.MoveNext())
					{
						column = enumerator.Current;
						// Converted in place, so the stored column keeps the W() result for later
						// calls.
						if (column.Value is DateConverter)
						{
							column.Value = ((DateConverter)column.Value).W();
						}
						values[index] = column.Value;
						index++;
					}
				}

				result = values;
			}

			return result;
		}

		public sealed class ColumnValue
		{
			public System.String Name;

			public int DataType;

			public int Size;

			public object Value;

			public ColumnValue(System.String name, int dataType, int size, object value)
			{
				this.Name = name;
				DataType = dataType;
				Size = size;
				Value = value;

			}
		}
	}
}
