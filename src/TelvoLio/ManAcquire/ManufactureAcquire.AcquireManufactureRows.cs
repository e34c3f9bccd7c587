/*
 * Turns the form's input fields into one or more rows of itemsTable, checks each generated code
 * against the table from dataAccess.CreateAcquireTable(), then rebinds and configures acquireGrid
 * and updates the panels, print button and note label. When the count read from addressTextBox
 * exceeds a configured threshold, the method loops over a numeric range and builds one code per
 * step; otherwise it builds a single code from the raw field text. Every added row also appends
 * one message to lsMsg in the same order, and the grid pass near the end uses that list to style
 * matching rows. isEditMode stops everything, isNewMode adds a feature value to each row and one
 * more grid-column call, and b_IsDuplicate decides whether the print button and note label are
 * updated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace TelvoLio.ManAcquire
{
    using DataAccess = global::DataAccess;
    public partial class ManufactureAcquire : OfficeForm
    {
        #region Private Methods
	/// <summary>
	/// Does nothing in edit mode; otherwise it appends rows, refreshes acquireGrid and finishes in
	/// one of two control-state paths chosen by b_IsDuplicate.
	/// </summary>
	private void AcquireManufactureRows()
	{
	    // The early return comes before any table is read or the grid is touched, so in edit mode
	    // itemsTable, acquireGrid and the labels keep their current state.
	    if (isEditMode)
	    {
	        return;
	    }

	    // The configured integer is cast to Byte before the zero test, so only its low eight bits
	    // count; in the default unchecked context a value of 256 becomes 0 and gives false.
	    Boolean b_IsDuplicate = (Byte)DataAccess.ConfigValues.GetInt(33896) != 0;

	    // Read once before any branch and reused for every code that is looked up below.
	    DataTable dtExisting = dataAccess.CreateAcquireTable();
	    DataAccess.InstanceHolder083.Invoke(itemsTable);
	    DataAccess.SingletonHolder1083.Invoke(itemsTable);

	    // Start and count go through the same two calls, SingletonHolder126 then IndexConverter,
	    // but start comes from cityTextBox and count from addressTextBox.
	    Int32 iStartIndex = DataAccess.IndexConverter.Execute(DataAccess.SingletonHolder126.Invoke(cityTextBox));
	    Int32 iCount = DataAccess.IndexConverter.Execute(DataAccess.SingletonHolder126.Invoke(addressTextBox));
	    // lsMsg receives exactly one entry per row appended below, in the same order, because the
	    // styling loop later treats each entry's position as a grid row index.
	    List<String> lsMsg = DataAccess.SingletonHolder0803.Execute();

	    String strCode = String.Empty;
	    String strFeature;
	    DateTime dtAcquire;

	    // The range branch runs only when iCount is strictly greater than the configured value; at
	    // or below it the single-code branch runs and iStartIndex is not used.
	    if (iCount > DataAccess.ConfigValues.GetInt(33900))
	    {
	        // The loop covers iCount positions beginning at iStartIndex; for example, with
	        // iStartIndex 5, iCount 3 and a configured step of 1, i takes 5, 6 and 7 and three
	        // rows are added, while a step of 2 would give only 5 and 7.
	        for (Int32 i = iStartIndex; i < iCount + iStartIndex; i += DataAccess.ConfigValues.GetInt(34040))
	        {
	            // The middle part of the code is FormatNumberCode applied to the current i and to
	            // a value derived from cityTextBox, with the reference and name texts on either
	            // side.
	            strCode = DataAccess.InstanceHolder144.Execute(DataAccess.SingletonHolder126.Invoke(referenceTextBox), FormatNumberCode(i, DataAccess.SingletonHolder036.Invoke(DataAccess.SingletonHolder126.Invoke(cityTextBox))), DataAccess.SingletonHolder126.Invoke(nameTextBox));

	            // The filter array mixes fixed resource strings with two variable slots, the
	            // selected combo value and strCode, and is passed to FilterCriteriaBuilder in that
	            // arrangement.
	            String[] arrFilter = new String[DataAccess.ConfigValues.GetInt(33904)];
	            arrFilter[DataAccess.ConfigValues.GetInt(33908)] = DataAccess.ResourceStrings.Get(96117);
	            Int32 iValueIndex = DataAccess.ConfigValues.GetInt(33912);
	            Object objSelected = DataAccess.SingletonHolder113.Invoke(comboBox);
	            // If comboBox has no selected value, the slot is left null rather than calling
	            // InstanceHolder087 on a null object.
	            arrFilter[iValueIndex] = objSelected == null ? null : DataAccess.InstanceHolder087.Invoke(objSelected);
	            arrFilter[DataAccess.ConfigValues.GetInt(33916)] = DataAccess.ResourceStrings.Get(96156);
	            arrFilter[DataAccess.ConfigValues.GetInt(33920)] = strCode;
	            arrFilter[DataAccess.ConfigValues.GetInt(33924)] = DataAccess.ResourceStrings.Get(96201);

	            // A non-empty result from ColumnExistsChecker means the existing table already
	            // holds a match for this code and selection.
	            if (DataAccess.ColumnExistsChecker.Invoke(dtExisting, DataAccess.FilterCriteriaBuilder.Execute(arrFilter)).Length != 0)
	            {
	                // The flag is assigned on a match and never reassigned on a miss, so one
	                // matching code anywhere in the range decides the final branch.
	                b_IsDuplicate = (Byte)DataAccess.ConfigValues.GetInt(33928) != 0;
	                DataAccess.MessageList.Invoke(lsMsg, DataAccess.ResourceStrings.Get(96204));
	            }
	            else
	            {
	                DataAccess.MessageList.Invoke(lsMsg, DataAccess.ResourceStrings.Get(96207));
	            }

	            // The two branches fill the same field set and differ only in the configured array
	            // size and slot indexes and in the feature value that new mode adds.
	            if (isNewMode)
	            {
	                // The feature text is one of two resource strings chosen by featureCheckBox,
	                // and only new-mode rows carry it.
	                strFeature = DataAccess.SingletonHolder0852.Invoke(featureCheckBox) ? DataAccess.ResourceStrings.Get(60243) : DataAccess.ResourceStrings.Get(96210);
	                DataRowCollection rows = DataAccess.Singleton023.Invoke(itemsTable);
	                Object[] arrRow = new Object[DataAccess.ConfigValues.GetInt(33932)];
	                arrRow[DataAccess.ConfigValues.GetInt(33936)] = DataAccess.SingletonHolder126.Invoke(comboBox);
	                arrRow[DataAccess.ConfigValues.GetInt(33940)] = DataAccess.SingletonHolder113.Invoke(comboBox);
	                arrRow[DataAccess.ConfigValues.GetInt(33944)] = DataAccess.SingletonHolder126.Invoke(categoryComboBox);
	                arrRow[DataAccess.ConfigValues.GetInt(33948)] = strCode;
	                arrRow[DataAccess.ConfigValues.GetInt(33952)] = DataAccess.SingletonHolder126.Invoke(sourceCombo);
	                arrRow[DataAccess.ConfigValues.GetInt(33956)] = DataAccess.SingletonHolder126.Invoke(manufacturerComboBox);
	                Int32 iDateIndex = DataAccess.ConfigValues.GetInt(33960);
	                // dtAcquire is read again from acquireDateInput before every by-reference
	                // call, so anything that call writes back into the local does not carry into
	                // the next row.
	                dtAcquire = DataAccess.SingletonHolder0883.Invoke(acquireDateInput);
	                arrRow[iDateIndex] = DataAccess.SingletonHolder032.Execute(ref dtAcquire);
	                arrRow[DataAccess.ConfigValues.GetInt(33964)] = DataAccess.SingletonHolder126.Invoke(emailTextBox);
	                arrRow[DataAccess.ConfigValues.GetInt(33968)] = DataAccess.SingletonHolder126.Invoke(descriptionTextBox);
	                arrRow[DataAccess.ConfigValues.GetInt(33972)] = DataAccess.SingletonHolder126.Invoke(amountTextBox);
	                arrRow[DataAccess.ConfigValues.GetInt(33976)] = DataAccess.SingletonHolder126.Invoke(categoryCombo);
	                arrRow[DataAccess.ConfigValues.GetInt(33980)] = DataAccess.SingletonHolder126.Invoke(countryCombo);
	                arrRow[DataAccess.ConfigValues.GetInt(33984)] = strFeature;
	                // RowFactory receives the row collection of itemsTable and the filled array,
	                // which keeps the row order matching the order of the lsMsg entries.
	                DataAccess.RowFactory.Invoke(rows, arrRow);
	            }
	            else
	            {
	                DataRowCollection rows = DataAccess.Singleton023.Invoke(itemsTable);
	                Object[] arrRow = new Object[DataAccess.ConfigValues.GetInt(33988)];
	                arrRow[DataAccess.ConfigValues.GetInt(33992)] = DataAccess.SingletonHolder126.Invoke(comboBox);
	                arrRow[DataAccess.ConfigValues.GetInt(33996)] = DataAccess.SingletonHolder113.Invoke(comboBox);
	                arrRow[DataAccess.ConfigValues.GetInt(34000)] = DataAccess.SingletonHolder126.Invoke(categoryComboBox);
	                arrRow[DataAccess.ConfigValues.GetInt(34004)] = strCode;
	                arrRow[DataAccess.ConfigValues.GetInt(34008)] = DataAccess.SingletonHolder126.Invoke(sourceCombo);
	                arrRow[DataAccess.ConfigValues.GetInt(34012)] = DataAccess.SingletonHolder126.Invoke(manufacturerComboBox);
	                Int32 iDateIndex = DataAccess.ConfigValues.GetInt(34016);
	                dtAcquire = DataAccess.SingletonHolder0883.Invoke(acquireDateInput);
	                arrRow[iDateIndex] = DataAccess.SingletonHolder032.Execute(ref dtAcquire);
	                arrRow[DataAccess.ConfigValues.GetInt(34020)] = DataAccess.SingletonHolder126.Invoke(emailTextBox);
	                arrRow[DataAccess.ConfigValues.GetInt(34024)] = DataAccess.SingletonHolder126.Invoke(descriptionTextBox);
	                arrRow[DataAccess.ConfigValues.GetInt(34028)] = DataAccess.SingletonHolder126.Invoke(amountTextBox);
	                arrRow[DataAccess.ConfigValues.GetInt(34032)] = DataAccess.SingletonHolder126.Invoke(categoryCombo);
	                arrRow[DataAccess.ConfigValues.GetInt(34036)] = DataAccess.SingletonHolder126.Invoke(countryCombo);
	                DataAccess.RowFactory.Invoke(rows, arrRow);
	            }
	        }
	    }
	    else
	    {
	        // Unlike the range branch, the cityTextBox text is passed here as it stands, without
	        // FormatNumberCode.
	        strCode = DataAccess.InstanceHolder144.Execute(DataAccess.SingletonHolder126.Invoke(referenceTextBox), DataAccess.SingletonHolder126.Invoke(cityTextBox), DataAccess.SingletonHolder126.Invoke(nameTextBox));

	        String[] arrFilter = new String[DataAccess.ConfigValues.GetInt(34044)];
	        arrFilter[DataAccess.ConfigValues.GetInt(34048)] = DataAccess.ResourceStrings.Get(96117);
	        Int32 iValueIndex = DataAccess.ConfigValues.GetInt(34052);
	        Object objSelected = DataAccess.SingletonHolder113.Invoke(comboBox);
	        arrFilter[iValueIndex] = objSelected == null ? null : DataAccess.InstanceHolder087.Invoke(objSelected);
	        arrFilter[DataAccess.ConfigValues.GetInt(34056)] = DataAccess.ResourceStrings.Get(96156);
	        arrFilter[DataAccess.ConfigValues.GetInt(34060)] = strCode;
	        arrFilter[DataAccess.ConfigValues.GetInt(34064)] = DataAccess.ResourceStrings.Get(96201);

	        // Same lookup as in the loop, done once for the single code.
	        if (DataAccess.ColumnExistsChecker.Invoke(dtExisting, DataAccess.FilterCriteriaBuilder.Execute(arrFilter)).Length != 0)
	        {
	            b_IsDuplicate = (Byte)DataAccess.ConfigValues.GetInt(34068) != 0;
	            DataAccess.MessageList.Invoke(lsMsg, DataAccess.ResourceStrings.Get(96204));
	        }
	        else
	        {
	            DataAccess.MessageList.Invoke(lsMsg, DataAccess.ResourceStrings.Get(96207));
	        }

	        if (isNewMode)
	        {
	            strFeature = DataAccess.SingletonHolder0852.Invoke(featureCheckBox) ? DataAccess.ResourceStrings.Get(60243) : DataAccess.ResourceStrings.Get(96210);
	            DataRowCollection rows = DataAccess.Singleton023.Invoke(itemsTable);
	            Object[] arrRow = new Object[DataAccess.ConfigValues.GetInt(34072)];
	            arrRow[DataAccess.ConfigValues.GetInt(34076)] = DataAccess.SingletonHolder126.Invoke(comboBox);
	            arrRow[DataAccess.ConfigValues.GetInt(34080)] = DataAccess.SingletonHolder113.Invoke(comboBox);
	            arrRow[DataAccess.ConfigValues.GetInt(34084)] = DataAccess.SingletonHolder126.Invoke(categoryComboBox);
	            arrRow[DataAccess.ConfigValues.GetInt(34088)] = strCode;
	            arrRow[DataAccess.ConfigValues.GetInt(34092)] = DataAccess.SingletonHolder126.Invoke(sourceCombo);
	            arrRow[DataAccess.ConfigValues.GetInt(34096)] = DataAccess.SingletonHolder126.Invoke(manufacturerComboBox);
	            Int32 iDateIndex = DataAccess.ConfigValues.GetInt(34100);
	            dtAcquire = DataAccess.SingletonHolder0883.Invoke(acquireDateInput);
	            arrRow[iDateIndex] = DataAccess.SingletonHolder032.Execute(ref dtAcquire);
	            arrRow[DataAccess.ConfigValues.GetInt(34104)] = DataAccess.SingletonHolder126.Invoke(emailTextBox);
	            arrRow[DataAccess.ConfigValues.GetInt(34108)] = DataAccess.SingletonHolder126.Invoke(descriptionTextBox);
	            arrRow[DataAccess.ConfigValues.GetInt(34112)] = DataAccess.SingletonHolder126.Invoke(amountTextBox);
	            arrRow[DataAccess.ConfigValues.GetInt(34116)] = DataAccess.SingletonHolder126.Invoke(categoryCombo);
	            arrRow[DataAccess.ConfigValues.GetInt(34120)] = DataAccess.SingletonHolder126.Invoke(countryCombo);
	            arrRow[DataAccess.ConfigValues.GetInt(34124)] = strFeature;
	            DataAccess.RowFactory.Invoke(rows, arrRow);
	        }
	        else
	        {
	            DataRowCollection rows = DataAccess.Singleton023.Invoke(itemsTable);
	            Object[] arrRow = new Object[DataAccess.ConfigValues.GetInt(34128)];
	            arrRow[DataAccess.ConfigValues.GetInt(34132)] = DataAccess.SingletonHolder126.Invoke(comboBox);
	            arrRow[DataAccess.ConfigValues.GetInt(34136)] = DataAccess.SingletonHolder113.Invoke(comboBox);
	            arrRow[DataAccess.ConfigValues.GetInt(34140)] = DataAccess.SingletonHolder126.Invoke(categoryComboBox);
	            arrRow[DataAccess.ConfigValues.GetInt(34144)] = strCode;
	            arrRow[DataAccess.ConfigValues.GetInt(34148)] = DataAccess.SingletonHolder126.Invoke(sourceCombo);
	            arrRow[DataAccess.ConfigValues.GetInt(34152)] = DataAccess.SingletonHolder126.Invoke(manufacturerComboBox);
	            Int32 iDateIndex = DataAccess.ConfigValues.GetInt(34156);
	            dtAcquire = DataAccess.SingletonHolder0883.Invoke(acquireDateInput);
	            arrRow[iDateIndex] = DataAccess.SingletonHolder032.Execute(ref dtAcquire);
	            arrRow[DataAccess.ConfigValues.GetInt(34160)] = DataAccess.SingletonHolder126.Invoke(emailTextBox);
	            arrRow[DataAccess.ConfigValues.GetInt(34164)] = DataAccess.SingletonHolder126.Invoke(descriptionTextBox);
	            arrRow[DataAccess.ConfigValues.GetInt(34168)] = DataAccess.SingletonHolder126.Invoke(amountTextBox);
	            arrRow[DataAccess.ConfigValues.GetInt(34172)] = DataAccess.SingletonHolder126.Invoke(categoryCombo);
	            arrRow[DataAccess.ConfigValues.GetInt(34176)] = DataAccess.SingletonHolder126.Invoke(countryCombo);
	            DataAccess.RowFactory.Invoke(rows, arrRow);
	        }
	    }

	    // Called again on itemsTable after the rows are appended, as at the start, before the
	    // table is bound to acquireGrid.
	    DataAccess.SingletonHolder1083.Invoke(itemsTable);
	    DataAccess.SingletonHolder0552.Invoke(acquireGrid, itemsTable);
	    // The autosize mode is a configured integer cast to DataGridViewAutoSizeColumnsMode.
	    DataAccess.AutoSizeApplier.Invoke(acquireGrid, (DataGridViewAutoSizeColumnsMode)DataAccess.ConfigValues.GetInt(34180));

	    // Each of these calls selects a column from the grid's column collection by a configured
	    // index and passes a configured boolean to SingletonHolder70; the order and indexes must
	    // stay consistent with the bound table's columns.
	    DataAccess.SingletonHolder70.Invoke(DataAccess.SingletonHolder0592.Invoke(DataAccess.InstanceHolder135.Invoke(acquireGrid), DataAccess.ConfigValues.GetInt(34184)), DataAccess.ConfigValues.GetBool(34188));
	    DataAccess.SingletonHolder70.Invoke(DataAccess.SingletonHolder0592.Invoke(DataAccess.InstanceHolder135.Invoke(acquireGrid), DataAccess.ConfigValues.GetInt(34192)), DataAccess.ConfigValues.GetBool(34196));
	    DataAccess.SingletonHolder70.Invoke(DataAccess.SingletonHolder0592.Invoke(DataAccess.InstanceHolder135.Invoke(acquireGrid), DataAccess.ConfigValues.GetInt(34200)), DataAccess.ConfigValues.GetBool(34204));
	    DataAccess.SingletonHolder70.Invoke(DataAccess.SingletonHolder0592.Invoke(DataAccess.InstanceHolder135.Invoke(acquireGrid), DataAccess.ConfigValues.GetInt(34208)), DataAccess.ConfigValues.GetBool(34212));
	    DataAccess.SingletonHolder70.Invoke(DataAccess.SingletonHolder0592.Invoke(DataAccess.InstanceHolder135.Invoke(acquireGrid), DataAccess.ConfigValues.GetInt(34216)), DataAccess.ConfigValues.GetBool(34220));
	    DataAccess.SingletonHolder70.Invoke(DataAccess.SingletonHolder0592.Invoke(DataAccess.InstanceHolder135.Invoke(acquireGrid), DataAccess.ConfigValues.GetInt(34224)), DataAccess.ConfigValues.GetBool(34228));
	    DataAccess.SingletonHolder70.Invoke(DataAccess.SingletonHolder0592.Invoke(DataAccess.InstanceHolder135.Invoke(acquireGrid), DataAccess.ConfigValues.GetInt(34232)), DataAccess.ConfigValues.GetBool(34236));
	    DataAccess.SingletonHolder70.Invoke(DataAccess.SingletonHolder0592.Invoke(DataAccess.InstanceHolder135.Invoke(acquireGrid), DataAccess.ConfigValues.GetInt(34240)), DataAccess.ConfigValues.GetBool(34244));
	    DataAccess.SingletonHolder70.Invoke(DataAccess.SingletonHolder0592.Invoke(DataAccess.InstanceHolder135.Invoke(acquireGrid), DataAccess.ConfigValues.GetInt(34248)), DataAccess.ConfigValues.GetBool(34252));
	    DataAccess.SingletonHolder70.Invoke(DataAccess.SingletonHolder0592.Invoke(DataAccess.InstanceHolder135.Invoke(acquireGrid), DataAccess.ConfigValues.GetInt(34256)), DataAccess.ConfigValues.GetBool(34260));
	    DataAccess.SingletonHolder70.Invoke(DataAccess.SingletonHolder0592.Invoke(DataAccess.InstanceHolder135.Invoke(acquireGrid), DataAccess.ConfigValues.GetInt(34264)), DataAccess.ConfigValues.GetBool(34268));
	    DataAccess.SingletonHolder70.Invoke(DataAccess.SingletonHolder0592.Invoke(DataAccess.InstanceHolder135.Invoke(acquireGrid), DataAccess.ConfigValues.GetInt(34272)), DataAccess.ConfigValues.GetBool(34276));
	    if (isNewMode)
	    {
	        // This extra column call runs only in new mode, the same mode in which the rows carry
	        // the feature value.
	        DataAccess.SingletonHolder70.Invoke(DataAccess.SingletonHolder0592.Invoke(DataAccess.InstanceHolder135.Invoke(acquireGrid), DataAccess.ConfigValues.GetInt(34280)), DataAccess.ConfigValues.GetBool(34284));
	    }

	    DataAccess.InstanceHolder090.Invoke(acquireGrid, DataAccess.ConfigValues.GetInt(34288) != 0);

	    // The loop walks lsMsg by position, so entry n is applied to grid row n; this holds only
	    // while messages and rows are added one-for-one in the same order.
	    Int32 iCurrentRow = DataAccess.ConfigValues.GetInt(34292);

	    while (iCurrentRow < DataAccess.SingletonHolder0012.Invoke(lsMsg))
	    {
	        // Only entries equal to the resource string used for a found match get their grid row
	        // changed; entries from the no-match case are skipped.
	        if (DataAccess.SingletonHolder0272.Execute(DataAccess.ListItemAccessor.Invoke(lsMsg, iCurrentRow), DataAccess.ResourceStrings.Get(96204)))
	        {
	            // The row at the same index is fetched through CellFormatter and
	            // SingletonHolder60, then InstanceHolder133 applies the value from ClearAction to
	            // it.
	            DataAccess.InstanceHolder133.Invoke(DataAccess.SingletonHolder60.Invoke(DataAccess.CellFormatter.Invoke(DataAccess.InstanceHolder062.Invoke(acquireGrid), iCurrentRow)), DataAccess.ClearAction.Execute());
	        }

	        iCurrentRow += DataAccess.ConfigValues.GetInt(34296);
	    }

	    DataAccess.SharedHolder78.Invoke(acquireGrid);
	    // MessageDisplay runs only when the value from SingletonHolder1242 for the grid's rows
	    // exceeds the configured bound; it targets the row at a configured index.
	    if (DataAccess.SingletonHolder1242.Invoke(DataAccess.InstanceHolder062.Invoke(acquireGrid)) > DataAccess.ConfigValues.GetInt(34300))
	    {
	        DataAccess.MessageDisplay.Invoke(DataAccess.CellFormatter.Invoke(DataAccess.InstanceHolder062.Invoke(acquireGrid), DataAccess.ConfigValues.GetInt(34304)), DataAccess.ConfigValues.GetInt(34308) != 0);
	    }

	    // This branch runs only when no lookup matched; it is the only path that updates the print
	    // button and note label, and it returns before the other path's panel settings.
	    if (!b_IsDuplicate)
	    {
	        DataAccess.SingletonHolder082.Invoke(printButton, DataAccess.ConfigValues.GetInt(34312) != 0);
	        DataAccess.InstanceHolder090.Invoke(detailPanel, DataAccess.ConfigValues.GetInt(34316) != 0);
	        DataAccess.InstanceHolder090.Invoke(reflectionLabel, DataAccess.ConfigValues.GetInt(34320) != 0);

	        Int32 iRowCount = DataAccess.SingletonHolder010.Invoke(DataAccess.Singleton023.Invoke(itemsTable));
	        // The note text is one of two resource formats, chosen by whether the current row
	        // count of itemsTable equals a configured value, and the count is passed to either
	        // format.
	        DataAccess.InstanceHolder038.Invoke(noteLabel, iRowCount == DataAccess.ConfigValues.GetInt(34324) ? DataAccess.SingletonHolder0092.Execute(DataAccess.ResourceStrings.Get(96286), iRowCount) : DataAccess.SingletonHolder0092.Execute(DataAccess.ResourceStrings.Get(96215), iRowCount));
	        return;
	    }

	    // When a match was found, only the panel and label states change; printButton and
	    // noteLabel keep their previous state.
	    DataAccess.InstanceHolder090.Invoke(detailPanel, DataAccess.ConfigValues.GetInt(34328) != 0);
	    DataAccess.InstanceHolder090.Invoke(reflectionLabel, DataAccess.ConfigValues.GetInt(34332) != 0);
	}
	#endregion Private Methods
    }

}
