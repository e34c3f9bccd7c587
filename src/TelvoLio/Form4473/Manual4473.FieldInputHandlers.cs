/*
 * Event handlers for the Manual4473 form read text from its text boxes and combo boxes through
 * helper calls. They compare measures and contents of that text with integers and strings read
 * from embedded data at fixed offsets, and write adjusted text back. The runningTotal field is
 * shared: the name and note handlers each add a stored step to it, then pass it with
 * eDesktopAlertColor and eAlertPosition values to an alert call. RefreshComboOptions fills three
 * combo boxes from the address text and then two more from the manufacturer combo. It uses
 * hasInitialized to guard one rewrite of the address. The four key-press filters share one shape
 * and differ only in the stored flag they pass.
 */
#pragma warning disable CS0436
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Windows.Forms;
using App.Singletons;
#pragma warning restore CS0436
namespace TelvoLio.Form4473
{
	public partial class Manual4473 : OfficeForm
	{
		/// <summary>
		/// Acts only when the first-name text's measure is at or below a stored limit. A call built
		/// from two stored strings and MessageBoxButtons, MessageBoxIcon and
		/// MessageBoxDefaultButton values returns an int. When that int matches a stored value, the
		/// box is set to a stored string and the handler returns before the Sentinel64 and counter
		/// steps.
		/// </summary>
		void CheckNameLengthAndAlert(object sender, EventArgs e) 
		{     
			if (InstanceHolder069.Invoke(SingletonHolder143.Invoke(this.firstNameTextBox)) <= EmbeddedDataReader.ReadInt32(4528))     
			{
				if ((int)EmptyHolder02.Call(EmbeddedStringReader.ReadString(21711), EmbeddedStringReader.ReadString(20206), (MessageBoxButtons)EmbeddedDataReader.ReadInt32(4532), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(4536), (MessageBoxDefaultButton)EmbeddedDataReader.ReadInt32(4540)) == EmbeddedDataReader.ReadInt32(4544))         
				{
					SingletonHolder060.Invoke(this.firstNameTextBox, EmbeddedStringReader.ReadString(20159));       
					return;
				}
				bool focused = Sentinel64.Invoke(this.firstNameTextBox); 
				// runningTotal is shared with ValidateNoteAndAlert, so both paths add to the same
				// count and the alert receives the accumulated value.
				this.runningTotal += EmbeddedDataReader.ReadInt32(4548); 
				DefaultHolder004.Invoke(InstanceHolder0902.Call(EmbeddedStringReader.ReadString(21772), this.runningTotal, EmbeddedDataReader.ReadInt32(4552), EmbeddedDataReader.ReadInt32(4556), (eDesktopAlertColor)EmbeddedDataReader.ReadInt32(4560), (eAlertPosition)EmbeddedDataReader.ReadInt32(4564)));     
			} 
		} 
		void UpdateCheckedState(object sender, EventArgs e) 
		{     
			// Sentinel64 runs on the checked box only when Holder094 returns true for its text.
			if (Holder094.Call(SingletonHolder143.Invoke(this.checkedTextBox)))     
			{
				bool focused = Sentinel64.Invoke(this.checkedTextBox);
			}
		} 
		void RefreshComboOptions(object sender, EventArgs e) 
		{     
			string address = SingletonHolder143.Invoke(this.addressTextBox);
			if (InstanceHolder069.Invoke(address) > EmbeddedDataReader.ReadInt32(4568))     
			{
				// Each combo gets a slice of the address, taken by Holder007 with that combo's own
				// stored start and length pair, and Holder055 then runs on the same combo.
				SingletonHolder044.Invoke(this.lastComboBox, Holder007.Invoke(address, EmbeddedDataReader.ReadInt32(4572), EmbeddedDataReader.ReadInt32(4576))); 
				Holder055.Invoke(this.lastComboBox); 
				SingletonHolder044.Invoke(this.lotTypeComboBox, Holder007.Invoke(address, EmbeddedDataReader.ReadInt32(4580), EmbeddedDataReader.ReadInt32(4584))); 
				Holder055.Invoke(this.lotTypeComboBox); 
				SingletonHolder044.Invoke(this.manufacturerComboBox, Holder007.Invoke(address, EmbeddedDataReader.ReadInt32(4588), EmbeddedDataReader.ReadInt32(4592))); 
				Holder055.Invoke(this.manufacturerComboBox); 
			} else
			{
				// When the measure is at or below the stored limit, every combo receives the whole
				// address text instead of a slice.
				SingletonHolder044.Invoke(this.lastComboBox, address);   
				Holder055.Invoke(this.lastComboBox);  
				SingletonHolder044.Invoke(this.lotTypeComboBox, address);   
				Holder055.Invoke(this.lotTypeComboBox);  
				SingletonHolder044.Invoke(this.manufacturerComboBox, address);   
				Holder055.Invoke(this.manufacturerComboBox);
			} 
			// These must follow the combo updates above, because they read manufacturerComboBox
			// just after it has been filled.
			InstanceHolder001.Invoke(this.itemComboBox, SingletonHolder143.Invoke(this.manufacturerComboBox)); 
			InstanceHolder001.Invoke(this.categoryCombo, SingletonHolder143.Invoke(this.manufacturerComboBox)); 
			if (!hasInitialized)     
			{
				// The flag takes a stored value, so whether this block runs again on later calls
				// depends on that value. The address is cut to a slice whose length is its current
				// measure minus a stored amount.
				hasInitialized = EmbeddedDataReader.ReadInt32(4596) != 0; 
				SingletonHolder060.Invoke(this.addressTextBox, Holder007.Invoke(SingletonHolder143.Invoke(this.addressTextBox), EmbeddedDataReader.ReadInt32(4600), InstanceHolder069.Invoke(SingletonHolder143.Invoke(this.addressTextBox)) - EmbeddedDataReader.ReadInt32(4604))); 
			} 
			// Each test from here re-reads the address text, so it sees any change made by the
			// block above.
			if (InstanceHolder069.Invoke(SingletonHolder143.Invoke(this.addressTextBox)) == EmbeddedDataReader.ReadInt32(4608))     
			{
				// When the text has one stored measure and a slice of it matches a stored string,
				// the box is rebuilt from two other slices joined by that same string.
				if (SingletonHolder1232.Call(Holder007.Invoke(SingletonHolder143.Invoke(this.addressTextBox), EmbeddedDataReader.ReadInt32(4612), EmbeddedDataReader.ReadInt32(4616)), EmbeddedStringReader.ReadString(7150)))         
				{
					SingletonHolder060.Invoke(this.addressTextBox, SingletonHolder0973.Call(Holder007.Invoke(SingletonHolder143.Invoke(this.addressTextBox), EmbeddedDataReader.ReadInt32(4620), EmbeddedDataReader.ReadInt32(4624)), EmbeddedStringReader.ReadString(7150), Holder007.Invoke(SingletonHolder143.Invoke(this.addressTextBox), EmbeddedDataReader.ReadInt32(4628), EmbeddedDataReader.ReadInt32(4632))));    
				} 
			} 
			// This call comes last so that it receives the address measure after every rewrite
			// above.
			Sentinel140.Invoke(this.addressTextBox, InstanceHolder069.Invoke(SingletonHolder143.Invoke(this.addressTextBox)), EmbeddedDataReader.ReadInt32(4636)); 
		} 
		void ReadSelectionState(object sender, EventArgs e) 
		{     
			bool focused = Sentinel64.Invoke(this.lotComboBox); 
		} 
		void FilterAmountKeyPress(object sender, KeyPressEventArgs e) 
		{     
			// The stored flag reaches the event args only when both tests on the value read from
			// them return false.
			if (!StaticHolder131.Call(SingletonHolder0523.Invoke(e)))     
			{
				if (!StaticHolder101.Call(SingletonHolder0523.Invoke(e)))         
				{
					DefaultHolder145.Invoke(e, EmbeddedDataReader.ReadInt32(4640) != 0);       
				} 
			} 
		} 
		/// <summary>
		/// Same shape as FilterAmountKeyPress; only the offset of the stored flag differs.
		/// </summary>
		void FilterAmountKeyPressSecondary(object sender, KeyPressEventArgs e) 
		{     
			if (!StaticHolder131.Call(SingletonHolder0523.Invoke(e)))     
			{
				if (!StaticHolder101.Call(SingletonHolder0523.Invoke(e)))         
				{
					DefaultHolder145.Invoke(e, EmbeddedDataReader.ReadInt32(4644) != 0);       
				} 
			} 
		} 
		void ValidateNoteAndAlert(object sender, EventArgs e) 
		{     
			// The stored string written here is the same one later combined with the note text,
			// and every test below re-reads the note after this replacement.
			if (Holder094.Call(SingletonHolder143.Invoke(this.noteTextBox)))     
			{
				SingletonHolder060.Invoke(noteTextBox, EmbeddedStringReader.ReadString(13326));        
			} 
			// Above the stored limit, the handler bumps runningTotal, raises the alert, calls
			// Sentinel64 on the note box and returns, so the two checks that follow are skipped.
			if (ScopeHolder.Call(SingletonHolder143.Invoke(this.noteTextBox)) > EmbeddedDataReader.ReadInt32(4648))     
			{
				this.runningTotal += EmbeddedDataReader.ReadInt32(4652); 
				DefaultHolder004.Invoke(InstanceHolder0902.Call(EmbeddedStringReader.ReadString(21847), this.runningTotal, EmbeddedDataReader.ReadInt32(4656), EmbeddedDataReader.ReadInt32(4660), (eDesktopAlertColor)EmbeddedDataReader.ReadInt32(4664), (eAlertPosition)EmbeddedDataReader.ReadInt32(4668))); 
				bool focused = Sentinel64.Invoke(noteTextBox);   
				return;     
			} 
			if (InstanceHolder069.Invoke(SingletonHolder143.Invoke(this.noteTextBox)) == EmbeddedDataReader.ReadInt32(4672))     
			{
				SingletonHolder060.Invoke(noteTextBox, BinderHolder.Call(EmbeddedStringReader.ReadString(13326), SingletonHolder143.Invoke(this.noteTextBox)));  
			} 
			// A note whose measure is zero is replaced by a separate stored string.
			if (InstanceHolder069.Invoke(SingletonHolder143.Invoke(this.noteTextBox)) == 0)     
			{
				SingletonHolder060.Invoke(noteTextBox, EmbeddedStringReader.ReadString(21884));  
			} 
		} 
		/// <summary>
		/// Same filter shape as the other key-press handlers, with its own stored flag.
		/// </summary>
		void FilterCodeKeyPress(object sender, KeyPressEventArgs e) 
		{     
			if (!StaticHolder131.Call(SingletonHolder0523.Invoke(e)))     
			{
				if (!StaticHolder101.Call(SingletonHolder0523.Invoke(e)))         
				{
					DefaultHolder145.Invoke(e, EmbeddedDataReader.ReadInt32(4676) != 0);      
				} 
			} 
		} 
		void RefreshAmountState(object sender, EventArgs e) 
		{     
			// Two checks of the same shape run in turn, each with its own stored measure and slice
			// bounds. The second re-reads the text, so it sees any rewrite made by the first.
			if (InstanceHolder069.Invoke(SingletonHolder143.Invoke(this.amountTextBox)) == EmbeddedDataReader.ReadInt32(4680))     
			{
				if (SingletonHolder1232.Call(Holder007.Invoke(SingletonHolder143.Invoke(this.amountTextBox), EmbeddedDataReader.ReadInt32(4684), EmbeddedDataReader.ReadInt32(4688)), EmbeddedStringReader.ReadString(7150)))       
				{
					SingletonHolder060.Invoke(this.amountTextBox, SingletonHolder0973.Call(Holder007.Invoke(SingletonHolder143.Invoke(this.amountTextBox), EmbeddedDataReader.ReadInt32(4692), EmbeddedDataReader.ReadInt32(4696)), EmbeddedStringReader.ReadString(7150), Holder007.Invoke(SingletonHolder143.Invoke(this.amountTextBox), EmbeddedDataReader.ReadInt32(4700), EmbeddedDataReader.ReadInt32(4704))));   
				} 
			} 
			if (InstanceHolder069.Invoke(SingletonHolder143.Invoke(this.amountTextBox)) == EmbeddedDataReader.ReadInt32(4708))     
			{
				if (SingletonHolder1232.Call(Holder007.Invoke(SingletonHolder143.Invoke(this.amountTextBox), EmbeddedDataReader.ReadInt32(4712), EmbeddedDataReader.ReadInt32(4716)), EmbeddedStringReader.ReadString(7150)))         
				{
					SingletonHolder060.Invoke(this.amountTextBox, SingletonHolder0973.Call(Holder007.Invoke(SingletonHolder143.Invoke(this.amountTextBox), EmbeddedDataReader.ReadInt32(4720), EmbeddedDataReader.ReadInt32(4724)), EmbeddedStringReader.ReadString(7150), Holder007.Invoke(SingletonHolder143.Invoke(this.amountTextBox), EmbeddedDataReader.ReadInt32(4728), EmbeddedDataReader.ReadInt32(4732))));   
				} 
			} 
			// As with the address box, this call receives the amount text's measure after both
			// rewrites.
			Sentinel140.Invoke(this.amountTextBox, InstanceHolder069.Invoke(SingletonHolder143.Invoke(this.amountTextBox)), EmbeddedDataReader.ReadInt32(4736)); 
		} 
		/// <summary>
		/// Same filter shape again; only the stored flag offset differs.
		/// </summary>
		void FilterNoteKeyPress(object sender, KeyPressEventArgs e) 
		{     
			if (!StaticHolder131.Call(SingletonHolder0523.Invoke(e)))     
			{
				if (!StaticHolder101.Call(SingletonHolder0523.Invoke(e)))         
				{
					DefaultHolder145.Invoke(e, EmbeddedDataReader.ReadInt32(4740) != 0);      
				}    
			}
		}
		void ReadCodeEmptyState(object sender, EventArgs e) 
		{     
			// Holder035 compares the code text with string.Empty, and only a true result leads to
			// the Sentinel64 call.
			if (Holder035.Call(SingletonHolder143.Invoke(this.codeTextBox), string.Empty)) 
			{
				bool focused = Sentinel64.Invoke(this.codeTextBox); 
			} 
		} 
	} 
}
