/*
 * Keeps a person's name as a full-name field plus prefix, first, middle and last parts, all held
 * in TextFields shared with the caller. GetFullName prefers the stored full name and otherwise
 * joins the parts. ParseName fills every field from one string through NameParser and then sets
 * the state of the parts. SetName marks all five fields specified before parsing.
 */
using System;
using System.Data.Common;
using System.Resources;
using System.Windows.Forms;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    internal sealed class PersonName : ValueModes
    {

        internal TextField FullName;

        internal TextField FirstName;

        internal TextField MiddleName;

        internal TextField LastName;

        internal TextField Prefix;


        /// <summary>
        /// Stores the caller's field objects by reference, so every change made here is visible
        /// through the caller's own fields.
        /// </summary>
        internal PersonName(TextField fullName, TextField prefix, TextField firstName, TextField middleName, TextField lastName)
        {
            FullName = fullName;
            FirstName = firstName;
            MiddleName = middleName;
            LastName = lastName;
            Prefix = prefix;
        }

        /// <summary>
        /// A non-empty full name wins. Otherwise the non-empty parts are joined, each followed by a
        /// space, with the last name appended as-is. For example, prefix "Dr", first "Ann", no
        /// middle and last "Lee" gives "Dr Ann Lee". With no last name, a trailing space remains.
        /// </summary>
        internal string GetFullName()
        {
            string name;
            string result;
            bool isEmpty = FullName.GetText().Equals("");
            if (!isEmpty)
            {
                result = FullName.GetText();
            }

            else
            {
                name = "";
                if (!Prefix.GetText().Equals(""))
                {
                    name = name + Prefix.GetText() + " ";
                }

                if (!FirstName.GetText().Equals(""))
                {
                    name = name + FirstName.GetText() + " ";
                }

                if (!MiddleName.GetText().Equals(""))
                {
                    name = name + MiddleName.GetText() + " ";
                }

                name += LastName.GetText();
                result = name;
            }

            return result;
        }

        /// <summary>
        /// A null or empty name blanks all five fields without calling the parser.
        /// </summary>
        internal void ParseName(string name)
        {
            NameParser parser = new NameParser();
            bool hasName = name != null && name.Length != 0;
            if (!hasName)
            {
                FullName.SetText("");
                Prefix.SetText("");
                FirstName.SetText("");
                MiddleName.SetText("");
                LastName.SetText("");
            }

            else
            {
                parser.TryParse(name);
                FullName.SetText(parser.GetRawName());
                Prefix.SetText(parser.GetSalutation());
                FirstName.SetText(parser.GetFirstName());
                MiddleName.SetText(parser.GetSuffix());
                LastName.SetText(parser.GetLastName());
            }

            // If FullName reports missing and FirstName has a nonzero state, the four parts get
            // state 2. If FullName does not report missing, they get state 1. In any other case
            // the states are left unchanged.
            if (FullName.IsMissing() && FirstName.GetState() != 0)
            {
                SetPartStatus(2);
            }

            else if (!FullName.IsMissing())
            {
                SetPartStatus(1);
            }
        }

        /// <summary>
        /// All five fields are marked specified first, so the values ParseName writes, including
        /// blanks, count as specified.
        /// </summary>
        internal void SetName(string name)
        {
            FullName.SetSpecified(true);
            FirstName.SetSpecified(true);
            MiddleName.SetSpecified(true);
            LastName.SetSpecified(true);
            Prefix.SetSpecified(true);
            ParseName(name);
        }

        public void SetPartStatus(int status)
        {
            FirstName.SetState(status);
            MiddleName.SetState(status);
            LastName.SetState(status);
            Prefix.SetState(status);
        }

        /// <summary>
        /// Same as SetPartStatus, but also applies the state to FullName.
        /// </summary>
        public void SetAllStatus(int status)
        {
            SetPartStatus(status);
            FullName.SetState(status);
        }

    }

}
