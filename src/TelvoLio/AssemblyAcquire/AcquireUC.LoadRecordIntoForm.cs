/*
 * Handles the acquisition control's events and helper steps. A complete postal code refreshes the
 * city and state combo boxes. Validating the serial number may append a row to acquireTable, and a
 * valid serial reloads the vendor table. The reset step clears the entry fields and fills the
 * summary box with the next assembly number. LoadRecordIntoForm writes form values into the table
 * from InstanceHolder006.Run(this) when a flag query on the postal code succeeds. Every configured
 * integer read with "!= 0" acts as a boolean, so any non-zero value means true.
 */
using System;
using System.Windows.Forms;
using DataAccess;

namespace TelvoLio.AssemblyAcquire
{
  public partial class AcquireUC : UserControl
  {
      #region Events

      /// <summary>
      /// This runs on every keystroke but acts only when the text length equals the configured
      /// length, so a partial code triggers no lookup. Each combo box is given the code through
      /// SharedHolder01 and then passed to Singleton011.
      /// </summary>
      private void OnSourceTextChanged(object sender, EventArgs e)
      {
          // Once the postal code is complete, look up city and state for it
          if (zipTextBox.Text.Length == ConfigValues.GetInt(52712))
          {
              SharedHolder01.Invoke(cityComboBox, zipTextBox.Text);
              Singleton011.Invoke(cityComboBox);
              SharedHolder01.Invoke(stateComboBox, zipTextBox.Text);
              Singleton011.Invoke(stateComboBox);
              RefreshValidationState();
          }
      }

      /// <summary>
      /// Both checks use StringChecker.Run with opposite sense, so one call can take the insert
      /// path or the reload path but never both. With vendor data loaded and a rejected serial,
      /// neither runs.
      /// </summary>
      private void OnSerialNumberValidated(object sender, EventArgs e)
      {
          if (!hasVendorData)
          {
              if (!StringChecker.Run(serialNumberValidator.Text))
              {
                  if (!InstanceHolder134.Invoke(serialNumberValidator))
                  {
                      // Inserting at Rows.Count appends. With 3 rows, the new row gets index 3,
                      // and the serial goes to Rows[3] in the column named by
                      // ResourceStrings.Get(9692).
                      int position = acquireTable.Rows.Count;
                      acquireTable.Rows.InsertAt(acquireTable.NewRow(), position);
                      acquireTable.Rows[position][ResourceStrings.Get(9692)] = serialNumberValidator.Text;
                      SingletonHolder1083.Invoke(acquireTable);
                  }
              }
          }
          if (StringChecker.Run(serialNumberValidator.Text))
          {
              LoadVendorTable();
          }
      }

      /// <summary>
      /// Every change to the serial reloads the vendor table, whether or not validation has run.
      /// </summary>
      private void OnSerialNumberChanged(object sender, EventArgs e)
      {
          LoadVendorTable();
      }

      #endregion Events

      #region Methods

      /// <summary>
      /// The body is empty, so calling this changes nothing.
      /// </summary>
      private void InitializeEmptyState()
      {
      }

      private void ResetFormFields()
      {
          // Any exception is swallowed by the empty catch, and fields after the failing step keep
          // their previous values.
          try
          {
              Singleton126.Invoke(comboFirearms, new EventHandler(OnFirearmSelectionChanged));
              // isLoaded is set from one configured value before the index change and from another
              // after it, so the two assignments bracket the ComboIndexSetter call.
              isLoaded = ConfigValues.GetInt(52716) != 0;
              ComboIndexSetter.Invoke(comboFirearms, ConfigValues.GetInt(52720));
              isLoaded = ConfigValues.GetInt(52724) != 0;
              comboFirearms.Text = string.Empty;
              cityComboBox.Text = string.Empty;
              SharedHolder01.Invoke(cityComboBox, string.Empty);
              Singleton011.Invoke(cityComboBox);
              textBoxFFLValidator.Text = string.Empty;
              fflNumberBox.Text = string.Empty;
              stateComboBox.Text = string.Empty;
              SharedHolder01.Invoke(stateComboBox, string.Empty);
              Singleton011.Invoke(stateComboBox);
              nameTextBox.Text = string.Empty;
              addressTextBox.Text = string.Empty;
              zipTextBox.Text = string.Empty;
              SingletonHolder18.Invoke(dateBox, ConfigValues.GetInt(52728) != 0);
              SingletonHolder18.Invoke(dateDisposed, ConfigValues.GetInt(52732) != 0);
              modelBox.Text = string.Empty;
              manufacturerBox.Text = string.Empty;
              // The summary box is not cleared. It receives GetNextAssemblyNumber's result
              // instead.
              acquiredSummaryBox.Text = GetNextAssemblyNumber();
              noteTextBox.Text = string.Empty;
          }
          catch
          {
          }
      }

      private void LoadRecordIntoForm()
      {
          // An empty postal code skips the query and only clears details. A non-empty one writes
          // to the table only if the flag query returns true.
          if (zipTextBox.Text.Length != 0)
          {
              if (acquisitionLog.ExecuteFlagQuery(SingletonHolder144.Invoke(zipTextBox.Text, ConfigValues.GetInt(52736), ConfigValues.GetInt(52740))))
              {
                  string firearm = comboFirearms.Text;
                  // InstanceHolder006.Run(this) is called again for each assignment. Text values
                  // pass through Singleton045, while the date and assemblyId are stored unchanged.
                  InstanceHolder006.Run(this).Rows[ConfigValues.GetInt(52744)][ResourceStrings.Get(13678)] = dateAcquire.Value;
                  InstanceHolder006.Run(this).Rows[ConfigValues.GetInt(52748)][ResourceStrings.Get(9820)] = firearm;
                  InstanceHolder006.Run(this).Rows[ConfigValues.GetInt(52752)][ResourceStrings.Get(9843)] = Singleton045.Invoke(nameTextBox.Text);
                  InstanceHolder006.Run(this).Rows[ConfigValues.GetInt(52756)][ResourceStrings.Get(9872)] = Singleton045.Invoke(addressTextBox.Text);
                  InstanceHolder006.Run(this).Rows[ConfigValues.GetInt(52760)][ResourceStrings.Get(9901)] = Singleton045.Invoke(cityComboBox.Text);
                  InstanceHolder006.Run(this).Rows[ConfigValues.GetInt(52764)][ResourceStrings.Get(9924)] = Singleton045.Invoke(stateComboBox.Text);
                  InstanceHolder006.Run(this).Rows[ConfigValues.GetInt(52768)][ResourceStrings.Get(9949)] = Singleton045.Invoke(zipTextBox.Text);
                  InstanceHolder006.Run(this).Rows[ConfigValues.GetInt(52772)][ResourceStrings.Get(9970)] = Singleton045.Invoke(textBoxFFLValidator.Text);
                  InstanceHolder006.Run(this).Rows[ConfigValues.GetInt(52776)][ResourceStrings.Get(9991)] = Singleton045.Invoke(comboCountry.Text);
                  InstanceHolder006.Run(this).Rows[ConfigValues.GetInt(52780)][ResourceStrings.Get(7947)] = assemblyId;
                  // The table is passed on only after every column is written. The control and
                  // panel states are set afterwards.
                  SingletonHolder1083.Invoke(InstanceHolder006.Run(this));
                  ControlEnabler.Run(this, ConfigValues.GetInt(52784) != 0);
                  isDetailsShown = ConfigValues.GetInt(52788) != 0;
                  InstanceHolder090.Invoke(panelDetails, ConfigValues.GetInt(52792) != 0);
                  InstanceHolder025.Invoke(expandableDetails, ConfigValues.GetInt(52796) != 0);
                  SingletonHolder0442.Invoke(serialNumberValidator);
              }
          }
          else
          {
              // This branch sets the same states as the success branch, but each reads its own
              // configured value.
              ClearRecordDetails();
              ControlEnabler.Run(this, ConfigValues.GetInt(52800) != 0);
              isDetailsShown = ConfigValues.GetInt(52804) != 0;
              InstanceHolder090.Invoke(panelDetails, ConfigValues.GetInt(52808) != 0);
              InstanceHolder025.Invoke(expandableDetails, ConfigValues.GetInt(52812) != 0);
          }
      }

      private void ValidateAcquireDate()
      {
          // When EmptyDateChecker.Run returns false, the date is replaced by
          // InstanceHolder094.Run().
          if (!EmptyDateChecker.Run())
          {
              dateAcquire.Value = InstanceHolder094.Run();
          }
          DateTime parsed = default(DateTime);
          // A property cannot be passed by ref, so the value is copied into a local first.
          DateTime current = dateAcquire.Value;
          // Only the parse succeeding matters. The parsed value is discarded, and a failed parse
          // resets the date again.
          if (!DateTime.TryParse(SingletonHolder032.Run(ref current), out parsed))
          {
              dateAcquire.Value = InstanceHolder094.Run();
          }
      }

      #endregion Methods
  }
}
