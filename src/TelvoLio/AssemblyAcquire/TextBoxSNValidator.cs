/*
 * A text box for serial numbers that upper-cases its input and checks it when focus leaves. It
 * passes the text to DisposalRecords.ExecuteNonQuery; a positive result counts as a hit, which
 * raises a red desktop alert, clears the text, keeps focus and sets IsDuplicate. Both layout and
 * control creation limit input to 30 upper-case characters, show a tip from _dtValid and show the
 * custom button only when FormMDI1.API_YN is "Y". SerialNumbers is a set of distinct strings that
 * LoadLargKeys fills from the SN column.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TelvoLio.Core;
using TelvoLio.Utility;
using DevComponents.DotNetBar;

using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TextBoxBase = TelvoLio.Controls.TextBoxBase;
using DataAccess;

namespace TelvoLio.AssemblyAcquire
{
    /// <summary>
    /// Summary description for TextBoxSNValidator.
    /// </summary>
    public partial class TextBoxSNValidator : TextBoxBase
    {
        /// <summary>
        /// Its third column's caption becomes the tip, so it must be filled before layout or
        /// creation runs.
        /// </summary>
        private DataTable _dtValid;
        /// <summary>
        /// Counts hits in OnLeave and is never reset; after the third hit the alert shows 3.
        /// </summary>
        private long _intMaxCountSN;
        private bool _blnIsDuplicate;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private SqlDataAccess DisposalRecords = new SqlDataAccess();

        public TextBoxSNValidator()
        {
        }
        public bool IsDuplicate
        {
            get { return _blnIsDuplicate; }
            set { _blnIsDuplicate = value; }
        }

        /// <summary>
        /// Filled from the SN values that LoadLargKeys reads.
        /// </summary>
        public SerialNumbers CurrentSerialNumbers = new SerialNumbers();

        /// <summary>
        /// Null when no ancestor is a Form.
        /// </summary>
        public Form MainParentForm => FindForm(Parent);

        protected override void OnButtonCustomClick(EventArgs e)
        {
            base.OnButtonCustomClick(e);

            // Needs an enclosing form, since its Text becomes the panel title.
            StdUtils.ShowLibPanel(FindForm(Parent).Text, this, true, true, true, true);
        }
        protected override void OnLeave(EventArgs e)
        {
            string strTextValidator = string.Empty;
            // Upper-casing first means pasted or preset text is checked in the same casing that
            // typed input gets.
            Text = Text.ToUpper();
            strTextValidator = Text;

            // Empty text skips the check and leaves IsDuplicate at its last value.
            if (!string.IsNullOrEmpty(strTextValidator))
            {
                // Any count above zero is a hit; zero or below clears the flag.
                if (DisposalRecords.ExecuteNonQuery(strTextValidator) > 0)
                {
                    Focus();
                    _intMaxCountSN = _intMaxCountSN + 1;

                    StdUtils.ShowDesktopAlert($"{MsgStrSys.L_M_Core_3} { _intMaxCountSN } {MsgStrSys.I_M_Core_11}", 3, Styles.Alert.Color.Red, false, eAlertPosition.BottomRight);

                    Text = string.Empty;
                    _blnIsDuplicate = true;
                }
                else
                {
                    _blnIsDuplicate = false;
                }
            }

            // Called last, so Leave handlers see the cleared Text and the updated IsDuplicate.
            base.OnLeave(e);
        }

        /// <summary>
        /// Walks up Parent links, returning cPos itself when it is a Form.
        /// </summary>
        private Form FindForm(Control cPos)
        {
            Form frm = cPos as Form;
            if (frm != null)
            {
                return frm;
            }

            if (cPos != null)
            {
                return FindForm(cPos.Parent);
            }
            return null;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }
        protected override void InitLayout()
        {
            base.InitLayout();

            MaxLength = 30;
            CharacterCasing = CharacterCasing.Upper;
            ShowTipNext(_dtValid.Columns[2].Caption);
            ShowButton = FormMDI1.API_YN == "Y";
        }

        /// <summary>
        /// Applies the same settings as InitLayout, so whichever runs first gives the same result.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            MaxLength = 30;
            CharacterCasing = CharacterCasing.Upper;
            ShowTipNext(_dtValid.Columns[2].Caption);
            ShowButton = FormMDI1.API_YN == "Y";
        }

        private void LoadLargKeys()
        {
            string strLTmp;

            strLTmp = " AND T.CONFIG_ITEM='ADDSN'";
            _dtValid = DisposalRecords.FillPagedTable(strLTmp, 0, 0, "", "", false);
            DataUtils.TransformTable(_dtValid);
            for (int i = 0; i < _dtValid.Rows.Count; i++)
            {
                // Repeated SN values are dropped by the set.
                CurrentSerialNumbers.AddSerialNumber(Convert.ToString(_dtValid.Rows[i]["SN"]));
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
            components = new Container();
        }
    }
    public sealed class SerialNumbers
    {
        private readonly System.Collections.Generic.HashSet<string> _serialNumberCache = new System.Collections.Generic.HashSet<string>();

        /// <summary>
        /// Returns true only on first sight; matching is case-sensitive, so "ab1" and "AB1" are
        /// both kept.
        /// </summary>
        public bool AddSerialNumber(string SerialNumber)
        {
            if (!_serialNumberCache.Contains(SerialNumber))
            {
                _serialNumberCache.Add(SerialNumber);
                return true;
            }
            return false;
        }
    }
}
