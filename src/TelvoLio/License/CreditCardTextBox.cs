/*
 * A WinForms text box for entering a card number that keeps a separate character buffer alongside
 * the visible text. Key presses and deletions edit the buffer at the caret position, and text
 * changes re-run formatting, which may insert a dash and starts a one-second timer whose tick
 * repeats the same dash formatting. HideCCCharacters overwrites four-character groups of the
 * visible text, and AdminPassword reads the buffer back.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.License
{
	public class CreditCardTextBox : TextBoxX
	{
		private readonly Timer timer;

		/// <summary>
		/// Starts as 16 NUL characters, which AdminPassword trims off; inserts build a new array,
		/// so the buffer can grow past 16.
		/// </summary>
		private char[] creditcardValue = new char[16];

		private readonly char _passwordChar;

		private int oldCursorPosition;

		private bool editingCreditCard;

		private const int MaskNumbers = 16;

		private System.ComponentModel.IContainer components;

		public CreditCardTextBox()
		{
			// Read once at construction, so later changes to PasswordChar are not seen; typing
			// this character is marked handled.
			_passwordChar = this.UseSystemPasswordChar ? '●' : this.PasswordChar;
			editingCreditCard = true;
			Timer timer = new Timer();
			timer.Interval = 1000;
			this.timer = timer;
			this.timer.Tick += new EventHandler(OnTimerTick);
		}

		public string AdminPassword
		{
			// Trim(new char[1]) strips NUL characters from both ends, then every occurrence of the
			// resource string is removed.
			get => new string(creditcardValue).Trim(new char[1]).Replace(StringResources.GetString(111488), "");
			// The assigned value is ignored; the buffer is replaced with the current Text.
			set => creditcardValue = this.Text.ToCharArray();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (editingCreditCard)
			{
				base.OnTextChanged(e);
				OnCardTextChanged(this, e);
			}
		}

		private void OnCardTextChanged(object sender, EventArgs e)
		{
			FormatCardNumber();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			oldCursorPosition = GetCharIndexFromPosition(e.Location);
		}

		private void FormatCardNumber()
		{
			int num = TextLength;
			// Example: a length of 14 inserts a dash at index 10, giving 15 characters, and the
			// caret is set to 14.
			if (num > 12)
			{
				StringBuilder stringBuilder = new StringBuilder(Text);
				if (num < 16)
				{
					stringBuilder.Insert(num - 4, '-');
				}
				Text = stringBuilder.ToString();
				Select(num, 0);
				oldCursorPosition = num;
			}
			timer.Enabled = true;
		}

		public void HideCCCharacters()
		{
			int num = Text.Length;

			if (num >= 4)
			{
				num -= 4;
			}

			var stringBuilder = new StringBuilder(Text);

			// Steps by five to cover four characters plus a separator, leaving the last four
			// characters unmasked, e.g. a length of 19 gives num 15 and rewrites groups at 0, 5
			// and 10.
			for (int i = 0; i < num; i += 5)
			{
				stringBuilder.Remove(i, 4);
				stringBuilder.Insert(i, StringResources.GetString(200701));
			}

			Text = stringBuilder.ToString();

			Select(Text.Length, 0);

			oldCursorPosition = Text.Length;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Key code 32 is Space, which is passed on as a deletion key.
			if ((int)e.KeyCode == 32)
			{
				editingCreditCard = true;
				HandleDeletion(this, e.KeyCode);
			}
		}

		private void OnTimerTick(object sender, EventArgs e)
		{
			int caretIndex = TextLength;
			timer.Enabled = false;
			// Uses >= 12, while FormatCardNumber requires more than 12.
			if (caretIndex >= 12)
			{
				StringBuilder textBuilder = new StringBuilder(Text);
				if (caretIndex < 16)
				{
					textBuilder.Insert(caretIndex - 4, '-');
				}
				Invoke(new Action(delegate
				{
					Text = textBuilder.ToString();
					Select(caretIndex, 0);
					oldCursorPosition = caretIndex;
				}));
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			int cursorPosition = SelectionStart;
			int num = TextLength;

			int selectionLength = SelectionLength;
			editingCreditCard = true;
			// A full selection means the key replaces everything, so the buffer and text are
			// cleared first.
			if (selectionLength == num)
			{
				ClearCardValue();
			}
			
			Keys keys = (Keys)e.KeyChar;

			if (e.KeyChar == _passwordChar)
			{
				e.Handled = true;
			}

			if (62 == (int)keys || 31 == (int)keys)
			{
				HandleDeletion(sender: this, keyCode: keys);
			}
			else
			{
				// 8 is Backspace and 13 is Enter; neither reaches the digit branch.
				if (8 != (int)keys)
				{
					if (13 != (int)keys)
					{
						if (!char.IsDigit(e.KeyChar))
						{
							e.Handled = true;
						}
						else if (TextLength < 12)
						{
							this.creditcardValue = new string(this.creditcardValue).Insert(cursorPosition, e.KeyChar.ToString()).ToCharArray();
						}
					}
				}
				else if (TextLength == 0)
				{
					// Backspace on empty text also zeroes the buffer.
					e.Handled = true;
					Array.Clear(creditcardValue, 0, creditcardValue.Length);
				}
			}
			OnCardTextChanged(sender: this, e: e);
			editingCreditCard = true;
		}

		private void HandleDeletion(object sender, Keys keyCode)
		{
			int selectionStart = SelectionStart;
			int textLength = TextLength;
			int selectionLength = SelectionLength;
			// Buffer indices are assumed to match visible text indices in every branch below.
			if (selectionLength == textLength)
			{
				ClearCardValue();
				return;
			}
			if (selectionLength > 0)
			{
				creditcardValue = new string(creditcardValue).Remove(selectionStart, selectionLength).ToCharArray();
			}
			else if (selectionStart == 0)
			{
				if (keyCode == Keys.Delete)
				{
					creditcardValue = new string(creditcardValue).Remove(0, 1).ToCharArray();
				}
			}
			else if (selectionStart > 0 && selectionStart < textLength)
			{
				if (keyCode == Keys.Delete || keyCode == Keys.Back)
				{
					creditcardValue = new string(creditcardValue).Remove(selectionStart, 1).ToCharArray();
				}
			}
			else if (selectionStart == textLength && keyCode == Keys.Delete)
			{
				creditcardValue = new string(creditcardValue).Remove(selectionStart - 1, 1).ToCharArray();
			}
			// Clamps the caret, since the text may now be shorter than the old selection start.
			Select(selectionStart > Text.Length ? Text.Length : selectionStart, 0);
		}

		private void ClearCardValue()
		{
			// Zeroes the buffer in place, keeping its length, then empties the visible text.
			Array.Clear(creditcardValue, 0, creditcardValue.Length);
			Clear();
		}

		protected override void Dispose(bool disposing)
		{
			// components stays null unless InitializeComponent has run.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
