/*
 * A right-aligned text box that keeps only digits in its text. When the user leaves it or presses
 * Enter or Tab, it evaluates the stored formula with NCalc and shows the result, in red when
 * negative. Each edit runs the digit filter in OnTextChanged, which copies all-digit text into
 * theFormula. A backspace sets noFormatting, so that edit skips both the filter and the formula
 * copy. calcExpression writes Text, so its result also passes through the filter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;


namespace TelvoLio.QBControls
{
    public class QBTextBoxCalc : TextBoxX
    {
        /// <summary>
        /// Counts removed characters for the desktop alert and is never reset.
        /// </summary>
        private long theNumber = 0;
        /// <summary>
        /// OnKeyDown sets this before the base control handles the key, so it governs the text
        /// change that key produces and stays set until the next key.
        /// </summary>
        private bool noFormatting = false;
        private System.ComponentModel.IContainer components;

        private string theFormula = string.Empty;

        public QBTextBoxCalc()
        {
        }

        [Description("Mathematical Formula for the textbox"), Category("TelvoLio"), DefaultValue(""), Browsable(true)]
        public string Formula
        {
            get { return theFormula; }
            set { theFormula = value; }
        }

        protected override void InitLayout()
        {
            this.TextAlign = HorizontalAlignment.Right;
            base.InitLayout();
        }

        protected override void OnCreateControl()
        {
            this.TextAlign = HorizontalAlignment.Right;
            base.OnCreateControl();
        }
        protected override void OnLeave(EventArgs e)
        {
            calcExpression();
            base.OnLeave(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Enter and Tab are consumed so they insert nothing, then focus moves forward
                // through tab stops. Any exception, such as a null Parent, is swallowed and the
                // rest of the method still runs.
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    calcExpression();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.Parent.SelectNextControl(this, true, true, true, true);
                }
            }
            catch { }



            if (e.KeyCode == Keys.Back)
                noFormatting = true;
            else
                noFormatting = false;

            base.OnKeyDown(e);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            if (noFormatting) // dont format
            {
                return;
            }

            int iPlace = 0;
            string Result = Text;

            for (int iIndex = 0; iIndex < Result.Length; iIndex++)
            {
                Char cChar = Result[iIndex];

                // Each call handles only the first non-digit. Replace removes every copy of it,
                // and the Text assignment raises this handler again until only digits remain. For
                // example, "1a2" becomes "12" with the caret at 1.
                if ("0123456789".IndexOf(cChar) == -1)
                {
                    Text = Text.Replace(cChar.ToString(), "");

                    // If the removed character was last, as in "12a", iPlace 2 equals the new
                    // length 2 and the caret is set to 3.
                    if (iPlace == Text.Length)
                        SelectionStart = iPlace + 1;
                    else
                        SelectionStart = iPlace;

                    theNumber = theNumber + 1;

                    Alert.Create("Placed Inventory", theNumber, 3000, 16, eDesktopAlertColor.Yellow, eAlertPosition.BottomLeft).Show();

                    return;
                }
                iPlace = iPlace + 1;
            }

            theFormula = Text;

            base.OnTextChanged(e);
        }

        private void calcExpression()
        {
            try
            {
                NCalc.Expression e = new NCalc.Expression(theFormula);
                this.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}", e.Evaluate());

                // Text is read back after the assignment above has passed through OnTextChanged.
                if (Convert.ToDecimal(this.Text) < 0)
                {
                    this.ForeColor = Color.Red;
                }
                else
                {
                    this.ForeColor = Color.Black;
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
