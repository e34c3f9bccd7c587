/*
 * Splits a free-form person name into a salutation, first name, a single initial and a last name.
 * TryParse trims the text and splits it at the first comma. With a comma, the words before it form
 * the last name, and the words after it, optionally led by Mr, Mrs, Ms, Dr or Miss, are first-name
 * words. Without a comma, all words go into one list, and AssignParts decides which are first,
 * initial and last. Any character other than ASCII letters, hyphen, period, comma or space raises
 * ParseFailureException, which TryParse turns into a fallback result. The results live in instance
 * fields read by the getters, so a parser holds only its latest parse.
 */
namespace QuickBooksConnector {
    using System;

    /// <summary>
    /// Fixed buffer of up to ten words for one name part. entryCount never passes 9, so the tenth
    /// and any later words are all written into Entries[9], overwrite one another and are not
    /// counted. Join(0, entryCount - 1) therefore covers at most the first nine.
    /// </summary>
    sealed class WordList
        {
            public String[] Entries;
        public int       entryCount;

        internal WordList ()
        {
            Entries = new String [10];
            entryCount = 0;
        }
        internal void  Add (String word)
        {
            Entries[entryCount] = word;
            if (entryCount < 9)
                entryCount++;
        }

        /// <summary>
        /// Returns Entries[first] through Entries[last] separated by single spaces; if first is not
        /// below last, only Entries[first] comes back. Example: with Ann, Marie, Lee stored,
        /// Join(0, 2) gives "Ann Marie Lee" and Join(1, 1) gives "Marie".
        /// </summary>
        internal String Join (int first, int last)
        {
            String s = Entries[first];
            for ( ; first < last; )
                s +=  " " + Entries[++ first];
            return s;
        }
    }

    sealed class ParseFailureException : Exception
    {
        public ParseFailureException ()
        {
        }
    }

    sealed class NameParser
    {
        private String firstName;
        private String initial;
        private String lastName;
        private String salutation;
        
        private String rawName;

        public NameParser ()
        {
            firstName      = "";
            initial = "";
            lastName  = "";
            salutation  = "";

            rawName      = "";
        }
        public String GetFirstName ()
        {
            return firstName;
        }
        
        public String GetSuffix ()
        {
            return initial;
        }
        
        public String GetLastName ()
        {
            return lastName;
        }
        
        public String GetSalutation ()
        {
            return salutation;
        }

        public String GetRawName ()
        {
            return rawName;
        }

        /// <summary>
        /// Returns how many characters at start form a salutation (mrs, mr, ms, dr or miss, in any
        /// case) plus the one '.' or space after it, or 0. mrs is tested before mr so that "Mrs" is
        /// not cut to "Mr" and then rejected because 's' is no separator.
        /// </summary>
        private int GetSalutationLength (String name, int start)
        {
            int length = 0;
            String lower = name.ToLower () + "     ";

            if (StringUtil.V (lower, start, start + 3).Equals ("mrs")) {
                length = 3;
            }
            else if (StringUtil.V (lower, start, start + 2).Equals ("mr")) {
                length = 2;
            }
            else if (StringUtil.V (lower, start, start + 2).Equals ("ms")) {
                length = 2;
            }
            else if (StringUtil.V (lower, start, start + 2).Equals ("dr")) {
                length = 2;
            }
            else if (StringUtil.V (lower, start, start + 4).Equals ("miss")) {
                length = 4;
            }
            if (length > 0) {
                if (lower[start + length] == '.' || lower[start + length] == ' ') {
                    length++;
                }
                else {
                    length = 0;
                }
            }
            // The five padding spaces keep the separator lookup inside the string. For the bare
            // name "Mr", the padding supplies a space, giving 3, which is cut back here to the
            // name's length of 2 so the caller never steps past the end.
            if (length > 0 && length > name.Length) {
                length = name.Length;
            }
            return length;
        }

        private bool IsNameChar (char c)
        {
                return c == '-' ||
                (c >= 'a' && c <= 'z') ||
                (c >= 'A' && c <= 'Z') ||
                c == '.' || c == ',';
        }

        private int CountWordLength (String text, int start)
        {
                int length = 0;

                for (; start < text.Length; ) {
                        if (text[start] == ' ') {
                                return length;
                        }
                        if (IsNameChar (text[start])) {
                                length++;
                                start++;
                        }
                        else {
                                throw new ParseFailureException ();
                        }
                }
                return length;
        }

        private int CountSpaces (String text, int start)
        {

                int count = 0;

                for (; start < text.Length; ) {
                        if (text[start] != ' ') {
                                return count;
                        }
                        count++;
                        start++;
                }
                return count;
        }

        /// <summary>
        /// Adds every space-separated word from start onward. The first word must be non-empty, so
        /// empty text fails. Spaces are skipped before each further word, so a zero-length word,
        /// which ends the loop, only occurs at the end of the text.
        /// </summary>
        private void ParseWords (String text, int start, WordList words)
        {
                int length = CountWordLength (text, start);
                if (length == 0) {
                    throw new ParseFailureException ();
                }
                words.Add (StringUtil.V (text, start, start + length));
                start += length;

                do {
                    start += this.CountSpaces (text, start);

                    length = CountWordLength (text, start);
                    if (length > 0) {
                            words.Add (StringUtil.V (text, start, start + length));
                            start += length;
                    }
                }
                while (length > 0);
        }

        private void ParseWithSalutation (String text, int start, WordList words)
        {
                int length = GetSalutationLength (text, start);
                if (length > 0) {
                        this.salutation = StringUtil.V (text, start, start + length);
                        start += length;
                        start += this.CountSpaces (text, start);
                }

                this.ParseWords (text, start, words);
        }

        /// <summary>
        /// Later commas stay inside words because IsNameChar accepts them, so only the first comma
        /// splits. "Lee, Ann B." puts "Lee" in lastNames and "Ann", "B." in firstNames.
        /// </summary>
        private void SplitName (String name, WordList firstNames, WordList lastNames)
        {
                name = name.Trim ();
                int comma = name.IndexOf (',');
                if (comma == -1) {
                    this.ParseWithSalutation (name, 0, firstNames);
                }
                else {
                    this.ParseWords (StringUtil.V (name, 0, comma), 0, lastNames);
                    this.ParseWithSalutation (StringUtil.Nl (name, comma + 1), this.CountSpaces (name, comma + 1), firstNames);
                }
        }

        private bool IsInitial (String word)
        {
            if (word.Length > 2) {
                return false;
            }
            if (word.Length == 0) {
                return false;
            }
            if (word.Length == 1) {
                return IsNameChar (word[0]);
            }
            return
                IsNameChar (word[0]) &&
                word[1] == '.';
        }

        private void AssignParts (WordList firstNames, WordList lastNames)
        {
            firstName      = "";
            initial = "";
            lastName      = "";

            // Comma form: the initial is taken from the last first-name word only when there is
            // more than one, so "Lee, Ann B." gives first "Ann", initial "B.", last "Lee", while
            // "Lee, B." gives first "B.".
            if (lastNames.entryCount > 0) {
                lastName = lastNames.Join (0, lastNames.entryCount - 1);

                if (firstNames.entryCount > 1 && IsInitial (firstNames.Entries[firstNames.entryCount - 1])) {
                    initial = firstNames.Entries[firstNames.entryCount - 1];
                    firstName      = firstNames.Join (0, firstNames.entryCount - 2);
                }
                else 
                    firstName      = firstNames.Join (0, firstNames.entryCount - 1);
                return;
            }

            // Three or more words without a comma: the scan runs from the second-to-last word back
            // to index 1, and index 0 is never tested. "Ann Marie J. van Dyke" finds "J." at 2,
            // giving first "Ann Marie", initial "J." and last "van Dyke". "Ann Marie Lee" finds
            // none and gives first "Ann Marie" and last "Lee".
            if (firstNames.entryCount > 2) {
                int index = firstNames.entryCount - 2;
                bool found = false;
                for ( ; !found && index > 0; )
                    if (IsInitial (firstNames.Entries[index]))
                        found = true;
                    else
                        index--;
                if (found) {
                    initial = firstNames.Entries[index];
                    firstName      = firstNames.Join (0, index - 1);
                    lastName      = firstNames.Join (index + 1, firstNames.entryCount - 1);
                }
                else {
                    lastName = firstNames.Entries[firstNames.entryCount - 1];
                    firstName = firstNames.Join (0, firstNames.entryCount - 2);
                }
                return;
            }

            if (firstNames.entryCount == 2) {
                lastName = firstNames.Entries[1];
                firstName = firstNames.Entries[0];
                return;
            }

            // A lone word is the first name unless a salutation came before it, so "Dr. Lee" gives
            // last name "Lee".
            if (firstNames.entryCount == 1)
                if (salutation.Equals (""))
                    firstName = firstNames.Entries[0];
                else
                    lastName = firstNames.Entries[0];
        }

        /// <summary>
        /// On failure, returns false with the whole input as the first name and the other parts
        /// cleared. salutation is reset here because ParseWithSalutation only writes it when one is
        /// found. name must not be null: only ParseFailureException is caught, so the
        /// NullReferenceException from Trim would pass out.
        /// </summary>
        public bool TryParse (String name)
        {
            try {
                rawName = name;
                salutation = "";
                WordList firstNames  = new WordList ();
                WordList lastNames = new WordList ();
                SplitName (name, firstNames, lastNames);
                AssignParts (firstNames, lastNames);
            }
            catch (ParseFailureException) {
                firstName  = name;
                initial = "";
                lastName  = "";
                salutation  = "";
                return false;
            }
            return true;
        }
    }
}
