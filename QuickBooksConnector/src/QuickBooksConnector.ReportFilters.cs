/*
 * Builds report filter elements that write themselves into an XmlBuilder, together with the fixed
 * value sets they draw on. DateMacro, ListElementType, AccountType and EntityType each hold a
 * closed set of shared instances, each wrapping one string. Each of them also offers a
 * case-insensitive Parse that returns one of those shared instances, and an uppercase list of all
 * its names. The filter classes derive from ReportFilterElement, override WriteValue to emit their
 * child content, and override IsEnabled where they can tell whether they hold anything to write.
 * AccountFilter, EntityFilter and ItemFilter extend ListFilter, and a type value other than None
 * takes precedence over any list entries.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime;
using System.Windows.Forms;

using QuickBooksConnector;

namespace QuickBooksConnector
{
    /// <summary>
    /// String-backed value set. The constructor is private and nothing else in the class creates
    /// instances, so the static fields below are the only DateMacro objects. Because of that,
    /// reference comparison is enough to tell two macros apart, and Parse always hands back one of
    /// these same objects.
    /// </summary>
    internal sealed class DateMacro
    {
        /// <summary>
        /// Each macro's string is what GetValue returns and what DateMacroFilter passes on when
        /// writing. Parse matches input against these strings with case ignored.
        /// </summary>
        public static readonly DateMacro All = new DateMacro("All");

        public static readonly DateMacro Today = new DateMacro("Today");

        public static readonly DateMacro ThisWeek = new DateMacro("ThisWeek");

        public static readonly DateMacro ThisWeekToDate = new DateMacro("ThisWeekToDate");

        public static readonly DateMacro ThisMonth = new DateMacro("ThisMonth");

        public static readonly DateMacro ThisMonthToDate = new DateMacro("ThisMonthToDate");

        public static readonly DateMacro ThisQuarter = new DateMacro("ThisQuarter");

        public static readonly DateMacro ThisQuarterToDate = new DateMacro("ThisQuarterToDate");

        public static readonly DateMacro ThisYear = new DateMacro("ThisYear");

        public static readonly DateMacro ThisYearToDate = new DateMacro("ThisYearToDate");

        public static readonly DateMacro Yesterday = new DateMacro("Yesterday");

        public static readonly DateMacro LastWeek = new DateMacro("LastWeek");

        public static readonly DateMacro LastWeekToDate = new DateMacro("LastWeekToDate");

        public static readonly DateMacro LastMonth = new DateMacro("LastMonth");

        public static readonly DateMacro LastMonthToDate = new DateMacro("LastMonthToDate");

        public static readonly DateMacro LastQuarter = new DateMacro("LastQuarter");

        public static readonly DateMacro LastQuarterToDate = new DateMacro("LastQuarterToDate");

        public static readonly DateMacro LastYear = new DateMacro("LastYear");

        public static readonly DateMacro LastYearToDate = new DateMacro("LastYearToDate");

        public static readonly DateMacro NextWeek = new DateMacro("NextWeek");

        public static readonly DateMacro NextFourWeeks = new DateMacro("NextFourWeeks");

        public static readonly DateMacro NextMonth = new DateMacro("NextMonth");

        public static readonly DateMacro NextQuarter = new DateMacro("NextQuarter");

        public static readonly DateMacro NextYear = new DateMacro("NextYear");

        /// <summary>
        /// Static readonly fields are initialized in textual order, so this line must stay below
        /// all the macro fields. If it were moved above them, GetValue would be called on a field
        /// that is still null and type initialization would fail. The result lists every macro in
        /// declaration order, uppercased and joined by a comma and a space, beginning "ALL, TODAY,
        /// THISWEEK, THISWEEKTODATE, ..." and ending with "NEXTYEAR".
        /// </summary>
        private static readonly string upperNames = All.GetValue().ToUpper() + ", " + Today.GetValue().ToUpper() + ", " + ThisWeek.GetValue().ToUpper() + ", " + ThisWeekToDate.GetValue().ToUpper() + ", " + ThisMonth.GetValue().ToUpper() + ", " + ThisMonthToDate.GetValue().ToUpper() + ", " + ThisQuarter.GetValue().ToUpper() + ", " + ThisQuarterToDate.GetValue().ToUpper() + ", " + ThisYear.GetValue().ToUpper() + ", " + ThisYearToDate.GetValue().ToUpper() + ", " + Yesterday.GetValue().ToUpper() + ", " + LastWeek.GetValue().ToUpper() + ", " + LastWeekToDate.GetValue().ToUpper() + ", " + LastMonth.GetValue().ToUpper() + ", " + LastMonthToDate.GetValue().ToUpper() + ", " + LastQuarter.GetValue().ToUpper() + ", " + LastQuarterToDate.GetValue().ToUpper() + ", " + LastYear.GetValue().ToUpper() + ", " + LastYearToDate.GetValue().ToUpper() + ", " + NextWeek.GetValue().ToUpper() + ", " + NextFourWeeks.GetValue().ToUpper() + ", " + NextMonth.GetValue().ToUpper() + ", " + NextQuarter.GetValue().ToUpper() + ", " + NextYear.GetValue().ToUpper();

        /// <summary>
        /// The constructor always overwrites this empty initial value, so every shared instance
        /// carries the name it was created with.
        /// </summary>
        private string value = "";

        /// <summary>
        /// Private, so the set of macros cannot grow from outside the class.
        /// </summary>
        private DateMacro(string value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the stored name in its original casing, for example "ThisWeekToDate", not the
        /// uppercased form used in the name list.
        /// </summary>
        public string GetValue()
        {
            string text = this.value;
            return text;
        }

        /// <summary>
        /// Case-insensitive lookup from text to a shared instance. The input must match a name
        /// exactly apart from case. No trimming is done, so " Today" with a leading space is
        /// rejected. Null input and unmatched input both end in an error created by ErrorFactory
        /// and labelled DateMacroType.
        /// </summary>
        public static DateMacro Parse(string text)
        {
            // The null check has to come before the ToLower call below, which would otherwise fail
            // on a null reference before any helpful parsing message could be built.
            if (text == null)
            {
                throw ErrorFactory.CreateError("500", "{0} parsing error. The value cannot be null.", new object[]
                {
                    "DateMacroType"
                });
            }
            // The input is lowercased once, and each candidate name is lowercased at comparison
            // time. So "thisweektodate", "THISWEEKTODATE" and "ThisWeekToDate" all resolve to
            // ThisWeekToDate. Both sides use the current culture's lowercasing rules.
            string lower = text.ToLower();
            DateMacro result;
            // Each comparison checks the whole string. A name that is a prefix of another, such as
            // ThisWeek inside ThisWeekToDate, therefore never captures the longer input. Since all
            // names differ, the order of the checks does not change the result.
            if (All.GetValue().ToLower().Equals(lower))
            {
                result = All;
            }
            else
            {
                if (Today.GetValue().ToLower().Equals(lower))
                {
                    result = Today;
                }
                else
                {
                    if (ThisWeek.GetValue().ToLower().Equals(lower))
                    {
                        result = ThisWeek;
                    }
                    else
                    {
                        if (ThisWeekToDate.GetValue().ToLower().Equals(lower))
                        {
                            result = ThisWeekToDate;
                        }
                        else
                        {
                            if (ThisMonth.GetValue().ToLower().Equals(lower))
                            {
                                result = ThisMonth;
                            }
                            else
                            {
                                if (ThisMonthToDate.GetValue().ToLower().Equals(lower))
                                {
                                    result = ThisMonthToDate;
                                }
                                else
                                {
                                    if (ThisQuarter.GetValue().ToLower().Equals(lower))
                                    {
                                        result = ThisQuarter;
                                    }
                                    else
                                    {
                                        if (ThisQuarterToDate.GetValue().ToLower().Equals(lower))
                                        {
                                            result = ThisQuarterToDate;
                                        }
                                        else
                                        {
                                            if (ThisYear.GetValue().ToLower().Equals(lower))
                                            {
                                                result = ThisYear;
                                            }
                                            else
                                            {
                                                if (ThisYearToDate.GetValue().ToLower().Equals(lower))
                                                {
                                                    result = ThisYearToDate;
                                                }
                                                else
                                                {
                                                    if (Yesterday.GetValue().ToLower().Equals(lower))
                                                    {
                                                        result = Yesterday;
                                                    }
                                                    else
                                                    {
                                                        if (LastWeek.GetValue().ToLower().Equals(lower))
                                                        {
                                                            result = LastWeek;
                                                        }
                                                        else
                                                        {
                                                            if (LastWeekToDate.GetValue().ToLower().Equals(lower))
                                                            {
                                                                result = LastWeekToDate;
                                                            }
                                                            else
                                                            {
                                                                if (LastMonth.GetValue().ToLower().Equals(lower))
                                                                {
                                                                    result = LastMonth;
                                                                }
                                                                else
                                                                {
                                                                    if (LastMonthToDate.GetValue().ToLower().Equals(lower))
                                                                    {
                                                                        result = LastMonthToDate;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (LastQuarter.GetValue().ToLower().Equals(lower))
                                                                        {
                                                                            result = LastQuarter;
                                                                        }
                                                                        else
                                                                        {
                                                                            if (LastQuarterToDate.GetValue().ToLower().Equals(lower))
                                                                            {
                                                                                result = LastQuarterToDate;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (LastYear.GetValue().ToLower().Equals(lower))
                                                                                {
                                                                                    result = LastYear;
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (LastYearToDate.GetValue().ToLower().Equals(lower))
                                                                                    {
                                                                                        result = LastYearToDate;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (NextWeek.GetValue().ToLower().Equals(lower))
                                                                                        {
                                                                                            result = NextWeek;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (NextFourWeeks.GetValue().ToLower().Equals(lower))
                                                                                            {
                                                                                                result = NextFourWeeks;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (NextMonth.GetValue().ToLower().Equals(lower))
                                                                                                {
                                                                                                    result = NextMonth;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (NextQuarter.GetValue().ToLower().Equals(lower))
                                                                                                    {
                                                                                                        result = NextQuarter;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (NextYear.GetValue().ToLower().Equals(lower))
                                                                                                        {
                                                                                                            result = NextYear;
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // Reached when no name matches. This includes the
                                                                                                            // empty string, which lowercases to itself and
                                                                                                            // equals no macro name. The type label and the
                                                                                                            // rejected text are passed to
                                                                                                            // ErrorFactory.CreateError to build the message.
                                                                                                            throw ErrorFactory.CreateError("500", "{0} parsing error. The value [{1}] is not recognized as a valid value.", new object[]
                                                                                                            {
                                                                                                                "DateMacroType",
                                                                                                                text
                                                                                                            });
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The result is always one of the static instances, never a new object, so callers can
            // compare it with == against DateMacro fields.
            return result;
        }

        /// <summary>
        /// Returns the list built once during type initialization. The names are uppercase here,
        /// but Parse accepts any casing of a single name, not the joined list.
        /// </summary>
        public static string GetUpperNames()
        {
            string text = upperNames;
            return text;
        }
    }

    /// <summary>
    /// Report filter element whose content is one DateMacro. It has no IsEnabled override, so it
    /// relies on whatever ReportFilterElement decides.
    /// </summary>
    internal sealed class DateMacroFilter : ReportFilterElement
    {
        /// <summary>
        /// Null until set through the constructor or SetMacro. The field is also directly
        /// assignable within the assembly, which has the same effect as SetMacro.
        /// </summary>
        internal DateMacro Macro = null;

        /// <summary>
        /// The element name goes to ReportFilterElement. The macro may be null here, but it must be
        /// set before WriteValue runs.
        /// </summary>
        public DateMacroFilter(DateMacro macro, string elementName) : base(elementName)
        {
            this.Macro = macro;
        }

        public void SetMacro(DateMacro macro)
        {
            this.Macro = macro;
        }

        public DateMacro GetMacro()
        {
            DateMacro macro = this.Macro;
            return macro;
        }

        /// <summary>
        /// Writes only the macro's stored name, in its original casing, for example
        /// "LastMonthToDate", by passing it to builder.XI.
        /// </summary>
        protected override void WriteValue(XmlBuilder builder)
        {
            // GetMacro returns the field unchanged, so if no macro has been set, calling GetValue
            // on null throws a NullReferenceException here.
            builder.XI(this.GetMacro().GetValue());
        }
    }

    /// <summary>
    /// Report filter element for a date range with an optional start and an optional end. Each
    /// bound that is set is written as its own child element, under a name supplied to the
    /// constructor.
    /// </summary>
    internal sealed class DateRangeFilter : ReportFilterElement
    {
        /// <summary>
        /// Date-only output format. Any time of day on a stored DateTime is dropped when writing,
        /// and month and day are zero-padded, so month 3 prints as 03.
        /// </summary>
        public static readonly string DateFormat = "yyyy-MM-dd";

        /// <summary>
        /// Element name used for the start bound. It is stored as given and used only when FromDate
        /// has a value.
        /// </summary>
        private string fromElementName;

        /// <summary>
        /// Element name used for the end bound. Like the start name, it is only read when ToDate
        /// has a value.
        /// </summary>
        private string toElementName;

        /// <summary>
        /// Null means no start bound, and then nothing is written for it. The field is public, so
        /// it can also be set or cleared without going through SetFromDate.
        /// </summary>
        public DateTime? FromDate = default(DateTime?);

        /// <summary>
        /// Null means no end bound, in the same way as FromDate.
        /// </summary>
        public DateTime? ToDate = default(DateTime?);

        /// <summary>
        /// Both bounds start unset, so a freshly built filter reports IsEnabled as false until a
        /// date is supplied.
        /// </summary>
        public DateRangeFilter(string elementName, string fromElementName, string toElementName) : base(elementName)
        {
            this.fromElementName = fromElementName;
            this.toElementName = toElementName;
        }

        /// <summary>
        /// No check is made that the start comes on or before ToDate. Any DateTime is stored as
        /// given.
        /// </summary>
        public void SetFromDate(DateTime date)
        {
            this.FromDate = new DateTime?(date);
        }

        /// <summary>
        /// Uses DateTime.Parse with the current culture, which throws FormatException for
        /// unreadable text and ArgumentNullException for null. The parse happens before
        /// SetFromDate, so a failure leaves the previous FromDate in place.
        /// </summary>
        public void SetFromDateText(string text)
        {
            DateTime dateTime = DateTime.Parse(text);
            this.SetFromDate(dateTime);
        }

        /// <summary>
        /// Returns the nullable field itself, so callers must check HasValue before reading Value.
        /// </summary>
        public DateTime? GetFromDate()
        {
            DateTime? dateTime = this.FromDate;
            return dateTime;
        }

        /// <summary>
        /// Returns an empty string when no start is set. Otherwise it returns the date formatted
        /// with DateFormat, which is the text both WriteValue and ToString use.
        /// </summary>
        public string GetFromText()
        {
            string text = "";
            if (this.FromDate.HasValue)
            {
                text = this.FromDate.Value.ToString(DateRangeFilter.DateFormat);
            }
            string result = text;
            return result;
        }

        /// <summary>
        /// Stores the end bound. Like SetFromDate, it does not compare the date with the other
        /// bound.
        /// </summary>
        public void SetToDate(DateTime date)
        {
            this.ToDate = new DateTime?(date);
        }

        /// <summary>
        /// Same parsing rules and failure behaviour as SetFromDateText. On a parse error ToDate
        /// keeps its earlier value.
        /// </summary>
        public void SetToDateText(string text)
        {
            DateTime dateTime = DateTime.Parse(text);
            this.SetToDate(dateTime);
        }

        /// <summary>
        /// Returns the nullable end bound without conversion. IsEnabled reads it through this
        /// method.
        /// </summary>
        public DateTime? GetToDate()
        {
            DateTime? dateTime = this.ToDate;
            return dateTime;
        }

        /// <summary>
        /// Returns an empty string when no end is set, and the DateFormat text otherwise.
        /// </summary>
        public string GetToText()
        {
            string text = "";
            if (this.ToDate.HasValue)
            {
                text = this.ToDate.Value.ToString(DateRangeFilter.DateFormat);
            }
            string result = text;
            return result;
        }

        /// <summary>
        /// Writes up to two child elements, the start first and then the end. A bound with no value
        /// produces nothing at all, not an empty element.
        /// </summary>
        protected override void WriteValue(XmlBuilder builder)
        {
            if (this.FromDate.HasValue)
            {
                // A new ReportFilterElement is created for each write. It pairs the configured
                // start element name with the formatted date text, and its own WriteTo emits it.
                new ReportFilterElement(this.fromElementName, this.GetFromText()).WriteTo(builder);
            }
            // Checked on its own, not as an else branch, so a range with only an end bound still
            // writes that end bound.
            if (this.ToDate.HasValue)
            {
                new ReportFilterElement(this.toElementName, this.GetToText()).WriteTo(builder);
            }
        }

        /// <summary>
        /// True when at least one bound is set. This matches WriteValue, which writes something
        /// only in those same cases.
        /// </summary>
        public override bool IsEnabled()
        {
            return this.GetFromDate().HasValue || this.GetToDate().HasValue;
        }

        /// <summary>
        /// Reads text of the form "from:to". Either side may be left out, so "X:" sets only the
        /// start and ":Y" sets only the end, where X and Y stand for date text. A side that is
        /// skipped keeps whatever value the filter already had; this method does not clear it.
        /// </summary>
        public void ParseRange(string range)
        {
            if (range == null)
            {
                throw ErrorFactory.CreateError("500", "{0} parsing error. The value cannot be null.", new object[]
                {
                    "DateRange"
                });
            }
            // Splits on every colon. A value that includes a time of day, such as "10:30",
            // therefore adds extra parts and fails the length check below.
            string[] array = range.Split(new char[]
            {
                ':'
            });
            // Exactly one colon is required. For example, "A:B" gives 2 parts and is accepted, "A"
            // gives 1 part and "A:B:C" gives 3 parts, and both of those throw. The error carries
            // the DateRange label and the full input text.
            if (array.Length != 2)
            {
                throw ErrorFactory.CreateError("500", "{0} parsing error. The value [{1}] is not a valid date range.", new object[]
                {
                    "DateRange",
                    range
                });
            }
            // The start is parsed only when StringHelpers.mj returns false for the left part. Any
            // DateTime.Parse failure in SetFromDateText propagates out of this method.
            if (!StringHelpers.mj(array[0]))
            {
                this.SetFromDateText(array[0]);
            }
            // The end side is checked separately from the start. If the start side was already set
            // and the end then fails to parse, the filter is left with the new start but not the
            // new end.
            if (!StringHelpers.mj(array[1]))
            {
                this.SetToDateText(array[1]);
            }
        }

        /// <summary>
        /// Produces the same colon-separated shape that ParseRange splits, with empty text on an
        /// unset side. With neither bound set, the result is just ":".
        /// </summary>
        public override string ToString()
        {
            string text = this.GetFromText() + ":" + this.GetToText();
            return text;
        }
    }

    /// <summary>
    /// Base for filters that select list entries in one of four ways: by a set of ids, by a set of
    /// full names, by one id including its children, or by one full name including its children.
    /// The element type chosen before AddItems decides which store incoming text goes into.
    /// WriteValue then emits only the first non-empty store, checked in a fixed order.
    /// </summary>
    internal class ListFilter : ReportFilterElement
    {
        /// <summary>
        /// Accumulates entries added while the element type is ListId. Nothing in this class
        /// removes entries, so repeated AddItems calls keep appending.
        /// </summary>
        private ColumnNameList ids = new ColumnNameList();

        /// <summary>
        /// Accumulates entries added while the element type is FullName, in the same append-only
        /// way as ids.
        /// </summary>
        private ColumnNameList fullNames = new ColumnNameList();

        /// <summary>
        /// A single value, not a list. Each assignment replaces the previous one. It is written
        /// only when both ids and fullNames produce nothing.
        /// </summary>
        private string listIdWithChildren = null;

        /// <summary>
        /// The last of the four stores to be written, used only when all the others produce
        /// nothing.
        /// </summary>
        private string fullNameWithChildren = null;

        /// <summary>
        /// Defaults to FullName, so AddItems splits text into full names unless another type is set
        /// first.
        /// </summary>
        private ListElementType elementType = ListElementType.FullName;

        /// <summary>
        /// Callers give the element name. The subclasses in this file pass fixed names such as
        /// "ReportAccountFilter".
        /// </summary>
        protected internal ListFilter(string elementName) : base(elementName)
        {
        }

        /// <summary>
        /// Returns the live list, not a copy. Anything a caller adds to it is written by WriteValue
        /// and counted by IsEnabled.
        /// </summary>
        public ColumnNameList GetIds()
        {
            ColumnNameList list = this.ids;
            return list;
        }

        /// <summary>
        /// Returns the live full-name list, with the same sharing as GetIds.
        /// </summary>
        public ColumnNameList GetFullNames()
        {
            ColumnNameList list = this.fullNames;
            return list;
        }

        /// <summary>
        /// Overwrites any earlier value. AddItems calls this directly when the element type is
        /// FullNameWithChildren.
        /// </summary>
        public void SetFullNameWithChildren(string fullName)
        {
            this.fullNameWithChildren = fullName;
        }

        /// <summary>
        /// Overwrites any earlier value. AddItems calls this when the element type is
        /// ListIdWithChildren.
        /// </summary>
        public void SetListIdWithChildren(string listId)
        {
            this.listIdWithChildren = listId;
        }

        /// <summary>
        /// Affects only AddItems calls made afterwards. Entries already stored under another type
        /// stay where they are, and WriteValue may still prefer them.
        /// </summary>
        public void SetElementType(ListElementType type)
        {
            this.elementType = type;
        }

        public ListElementType GetElementType()
        {
            ListElementType type = this.elementType;
            return type;
        }

        /// <summary>
        /// Sends text to a store chosen by the current element type. For the two WithChildren
        /// types, the whole string is kept as one value. For ListId and FullName, the text goes
        /// through CsvParser and each value read back is appended. So the type must be set before
        /// items are added.
        /// </summary>
        public void AddItems(string items)
        {
            // Returns without any change when StringHelpers.mj returns true for the input, before
            // the element type is consulted.
            if (StringHelpers.mj(items))
            {
                return;
            }
            // The text is stored whole, with no comma splitting. Commas in it therefore stay part
            // of the single value, and a later call replaces it.
            if (this.GetElementType() == ListElementType.FullNameWithChildren)
            {
                this.SetFullNameWithChildren(items);
                return;
            }
            if (this.GetElementType() == ListElementType.ListIdWithChildren)
            {
                this.SetListIdWithChildren(items);
                return;
            }
            // Only ListId and FullName reach the parser. The four ListElementType instances are
            // the only possible values, and the two WithChildren types have already returned
            // above, so for any non-null type this branch runs.
            if (this.GetElementType() == ListElementType.ListId || this.GetElementType() == ListElementType.FullName)
            {
                // The parser is given "," as one separator and "\r\n" as another, along with a
                // false flag.
                CsvParser parser = new CsvParser(items, ",", "\r\n", false);
                ColumnNameList rows = parser.J();
                // Only rows.Q(0) is read from the parser output, and the loop below takes its
                // values from that result alone.
                ColumnNameList values = (ColumnNameList)rows.Q(0);
                // The element type cannot change inside this loop, so every value from this call
                // goes to the same list.
                for (int i = 0; i < values.F(); i++)
                {
                    if (this.GetElementType() == ListElementType.ListId)
                    {
                        this.GetIds().Add(values.F(i));
                    }
                    else
                    {
                        if (this.GetElementType() == ListElementType.FullName)
                        {
                            this.GetFullNames().Add(values.F(i));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes only one kind of entry, checked in this order: ids, then full names, then id with
        /// children, then full name with children. Each branch returns once it has written. For
        /// example, if ids holds 2 entries and fullNames holds 3, only 2 ListID elements are
        /// written.
        /// </summary>
        protected override void WriteValue(XmlBuilder builder)
        {
            // Once ids.F() is positive, the other three stores are ignored for output even if they
            // hold values.
            if (this.ids.F() > 0)
            {
                for (int i = 0; i < this.ids.F(); i++)
                {
                    // Each entry becomes its own element named "ListID", which is the same text as
                    // ListElementType.ListId's value. The cast to string throws
                    // InvalidCastException if a non-string entry was added through GetIds.
                    new ReportFilterElement("ListID", (string)this.ids.F(i)).WriteTo(builder);
                }
                return;
            }
            // Reached only when ids.F() is not positive. Each full name is written as its own
            // "FullName" element.
            if (this.fullNames.F() > 0)
            {
                for (int j = 0; j < this.fullNames.F(); j++)
                {
                    new ReportFilterElement("FullName", (string)this.fullNames.F(j)).WriteTo(builder);
                }
                return;
            }
            // The single id-with-children value is written only when both lists produce nothing,
            // and it suppresses fullNameWithChildren.
            if (!StringHelpers.mj(this.listIdWithChildren))
            {
                new ReportFilterElement("ListIDWithChildren", this.listIdWithChildren).WriteTo(builder);
                return;
            }
            // Last in order. When StringHelpers.mj returns true here as well, nothing is written.
            if (!StringHelpers.mj(this.fullNameWithChildren))
            {
                new ReportFilterElement("FullNameWithChildren", this.fullNameWithChildren).WriteTo(builder);
            }
        }

        /// <summary>
        /// Uses the same four conditions WriteValue checks, so it is true exactly when WriteValue
        /// would emit at least one element. The two methods need to be changed together.
        /// </summary>
        public override bool IsEnabled()
        {
            return this.ids.F() > 0 || this.fullNames.F() > 0 || !StringHelpers.mj(this.listIdWithChildren) || !StringHelpers.mj(this.fullNameWithChildren);
        }
    }

    /// <summary>
    /// String-backed choice of how ListFilter reads its items. The constructor is private, so only
    /// the four static instances exist, and ListFilter compares against them by reference.
    /// </summary>
    internal sealed class ListElementType
    {
        public static readonly ListElementType ListId = new ListElementType("ListID");

        public static readonly ListElementType FullName = new ListElementType("FullName");

        public static readonly ListElementType ListIdWithChildren = new ListElementType("ListIDWithChildren");

        public static readonly ListElementType FullNameWithChildren = new ListElementType("FullNameWithChildren");

        /// <summary>
        /// Must be declared after the four instances because static fields initialize in textual
        /// order. It yields "LISTID, FULLNAME, LISTIDWITHCHILDREN, FULLNAMEWITHCHILDREN".
        /// </summary>
        private static readonly string upperNames = ListElementType.ListId.GetValue().ToUpper() + ", " + ListElementType.FullName.GetValue().ToUpper() + ", " + ListElementType.ListIdWithChildren.GetValue().ToUpper() + ", " + ListElementType.FullNameWithChildren.GetValue().ToUpper();

        /// <summary>
        /// The constructor always replaces this initial value with the instance's name.
        /// </summary>
        private string value = "";

        private ListElementType(string value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the name in its original casing. For example, ListId gives "ListID", with a
        /// capital D.
        /// </summary>
        public string GetValue()
        {
            string text = this.value;
            return text;
        }

        /// <summary>
        /// Case-insensitive lookup returning a shared instance, so "listid" and "LISTID" both give
        /// ListId. There is no trimming. Null input or any text that is not one of the four names
        /// produces an error labelled ListElementType.
        /// </summary>
        public static ListElementType Parse(string text)
        {
            if (text == null)
            {
                throw ErrorFactory.CreateError("500", "{0} parsing error. The value cannot be null.", new object[]
                {
                    "ListElementType"
                });
            }
            // Lowercased once with current-culture rules. Each candidate name is lowercased the
            // same way at comparison time.
            string lower = text.ToLower();
            ListElementType result;
            if (ListElementType.ListId.GetValue().ToLower().Equals(lower))
            {
                result = ListElementType.ListId;
            }
            else
            {
                if (ListElementType.FullName.GetValue().ToLower().Equals(lower))
                {
                    result = ListElementType.FullName;
                }
                else
                {
                    if (ListElementType.ListIdWithChildren.GetValue().ToLower().Equals(lower))
                    {
                        result = ListElementType.ListIdWithChildren;
                    }
                    else
                    {
                        if (ListElementType.FullNameWithChildren.GetValue().ToLower().Equals(lower))
                        {
                            result = ListElementType.FullNameWithChildren;
                        }
                        else
                        {
                            // Reached for any other text, including the empty string, which
                            // matches no name. The rejected text is included in the error
                            // arguments.
                            throw ErrorFactory.CreateError("500", "{0} parsing error. The value [{1}] is not recognized as a valid value.", new object[]
                            {
                                "ListElementType",
                                text
                            });
                        }
                    }
                }
            }
            // Always one of the four static instances, so the reference comparisons in
            // ListFilter.AddItems work on the result.
            return result;
        }

        /// <summary>
        /// Returns the joined uppercase list built during type initialization.
        /// </summary>
        public static string GetUpperNames()
        {
            string text = ListElementType.upperNames;
            return text;
        }

        /// <summary>
        /// Gives the same original-casing name as GetValue, for example "FullNameWithChildren".
        /// </summary>
        public override string ToString()
        {
            string str = this.GetValue();
            return str;
        }
    }

    /// <summary>
    /// List filter written under "ReportAccountFilter". It adds an account type that, once set to
    /// anything other than None, replaces the list entries in the output.
    /// </summary>
    internal sealed class AccountFilter : ListFilter
    {
        /// <summary>
        /// None acts as the "not set" marker. Because AccountType.Parse returns shared instances,
        /// the reference comparisons against None below are reliable.
        /// </summary>
        private AccountType accountType = AccountType.None;

        public AccountFilter() : base("ReportAccountFilter")
        {
        }

        /// <summary>
        /// Accepts any AccountType, including None. Setting None turns the inherited list output
        /// back on.
        /// </summary>
        public void SetAccountType(AccountType type)
        {
            this.accountType = type;
        }

        /// <summary>
        /// When a type is set, only that type is written and the ids and names are skipped
        /// entirely. Otherwise it falls through to ListFilter's precedence order.
        /// </summary>
        protected override void WriteValue(XmlBuilder builder)
        {
            if (this.accountType != AccountType.None)
            {
                // The AccountType instance is itself a ReportFilterElement, built with element
                // name "AccountTypeFilter" and its own name as value. It writes itself through its
                // own WriteTo, and the same shared object serves every filter that uses it.
                this.accountType.WriteTo(builder);
                return;
            }
            // Reached only when the type is None, so the inherited ids, names and WithChildren
            // values decide the output.
            base.WriteValue(builder);
        }

        /// <summary>
        /// True when a type is set or when the list part would write something. This matches the
        /// two paths in WriteValue.
        /// </summary>
        public override bool IsEnabled()
        {
            return this.accountType != AccountType.None || base.IsEnabled();
        }
    }

    /// <summary>
    /// Closed set of account categories. Each one is both a parseable value and a ready-made
    /// ReportFilterElement, so AccountFilter can write the chosen instance directly. The private
    /// constructor limits the set to the static fields below.
    /// </summary>
    internal sealed class AccountType : ReportFilterElement
    {
        /// <summary>
        /// Each instance passes its name to the base constructor as the element value, under the
        /// element name "AccountTypeFilter".
        /// </summary>
        public static readonly AccountType AccountsPayable = new AccountType("AccountsPayable");

        public static readonly AccountType AccountsReceivable = new AccountType("AccountsReceivable");

        public static readonly AccountType AllowedFor1099 = new AccountType("AllowedFor1099");

        public static readonly AccountType APAndSalesTax = new AccountType("APAndSalesTax");

        public static readonly AccountType APOrCreditCard = new AccountType("APOrCreditCard");

        public static readonly AccountType ARAndAP = new AccountType("ARAndAP");

        public static readonly AccountType Asset = new AccountType("Asset");

        public static readonly AccountType BalanceSheet = new AccountType("BalanceSheet");

        public static readonly AccountType Bank = new AccountType("Bank");

        public static readonly AccountType BankAndARAndAPAndUF = new AccountType("BankAndARAndAPAndUF");

        public static readonly AccountType BankAndUF = new AccountType("BankAndUF");

        public static readonly AccountType CostOfSales = new AccountType("CostOfSales");

        public static readonly AccountType CreditCard = new AccountType("CreditCard");

        public static readonly AccountType CurrentAsset = new AccountType("CurrentAsset");

        public static readonly AccountType CurrentAssetAndExpense = new AccountType("CurrentAssetAndExpense");

        public static readonly AccountType CurrentLiability = new AccountType("CurrentLiability");

        public static readonly AccountType Equity = new AccountType("Equity");

        public static readonly AccountType EquityAndIncomeAndExpense = new AccountType("EquityAndIncomeAndExpense");

        public static readonly AccountType ExpenseAndOtherExpense = new AccountType("ExpenseAndOtherExpense");

        public static readonly AccountType FixedAsset = new AccountType("FixedAsset");

        public static readonly AccountType IncomeAndExpense = new AccountType("IncomeAndExpense");

        public static readonly AccountType IncomeAndOtherIncome = new AccountType("IncomeAndOtherIncome");

        public static readonly AccountType Liability = new AccountType("Liability");

        public static readonly AccountType LiabilityAndEquity = new AccountType("LiabilityAndEquity");

        public static readonly AccountType LongTermLiability = new AccountType("LongTermLiability");

        public static readonly AccountType NonPosting = new AccountType("NonPosting");

        public static readonly AccountType OrdinaryExpense = new AccountType("OrdinaryExpense");

        public static readonly AccountType OrdinaryIncome = new AccountType("OrdinaryIncome");

        public static readonly AccountType OrdinaryIncomeAndCOGS = new AccountType("OrdinaryIncomeAndCOGS");

        public static readonly AccountType OrdinaryIncomeAndExpense = new AccountType("OrdinaryIncomeAndExpense");

        public static readonly AccountType OtherAsset = new AccountType("OtherAsset");

        public static readonly AccountType OtherCurrentAsset = new AccountType("OtherCurrentAsset");

        public static readonly AccountType OtherCurrentLiability = new AccountType("OtherCurrentLiability");

        public static readonly AccountType OtherExpense = new AccountType("OtherExpense");

        public static readonly AccountType OtherIncome = new AccountType("OtherIncome");

        public static readonly AccountType OtherIncomeOrExpense = new AccountType("OtherIncomeOrExpense");

        /// <summary>
        /// None is declared last among the instances but listed first in upperNames and checked
        /// first in Parse. Only its position relative to upperNames matters for initialization.
        /// </summary>
        public static readonly AccountType None = new AccountType("None");

        /// <summary>
        /// Must follow every instance field, None included, because static fields initialize in
        /// textual order. It begins "NONE, ACCOUNTSPAYABLE, ACCOUNTSRECEIVABLE, ALLOWEDFOR1099,
        /// ..." and ends with "OTHERINCOMEOREXPENSE".
        /// </summary>
        private static readonly string upperNames = AccountType.None.GetValue().ToUpper() + ", " + AccountType.AccountsPayable.GetValue().ToUpper() + ", " + AccountType.AccountsReceivable.GetValue().ToUpper() + ", " + AccountType.AllowedFor1099.GetValue().ToUpper() + ", " + AccountType.APAndSalesTax.GetValue().ToUpper() + ", " + AccountType.APOrCreditCard.GetValue().ToUpper() + ", " + AccountType.ARAndAP.GetValue().ToUpper() + ", " + AccountType.Asset.GetValue().ToUpper() + ", " + AccountType.BalanceSheet.GetValue().ToUpper() + ", " + AccountType.Bank.GetValue().ToUpper() + ", " + AccountType.BankAndARAndAPAndUF.GetValue().ToUpper() + ", " + AccountType.BankAndUF.GetValue().ToUpper() + ", " + AccountType.CostOfSales.GetValue().ToUpper() + ", " + AccountType.CreditCard.GetValue().ToUpper() + ", " + AccountType.CurrentAsset.GetValue().ToUpper() + ", " + AccountType.CurrentAssetAndExpense.GetValue().ToUpper() + ", " + AccountType.CurrentLiability.GetValue().ToUpper() + ", " + AccountType.Equity.GetValue().ToUpper() + ", " + AccountType.EquityAndIncomeAndExpense.GetValue().ToUpper() + ", " + AccountType.ExpenseAndOtherExpense.GetValue().ToUpper() + ", " + AccountType.FixedAsset.GetValue().ToUpper() + ", " + AccountType.IncomeAndExpense.GetValue().ToUpper() + ", " + AccountType.IncomeAndOtherIncome.GetValue().ToUpper() + ", " + AccountType.Liability.GetValue().ToUpper() + ", " + AccountType.LiabilityAndEquity.GetValue().ToUpper() + ", " + AccountType.LongTermLiability.GetValue().ToUpper() + ", " + AccountType.NonPosting.GetValue().ToUpper() + ", " + AccountType.OrdinaryExpense.GetValue().ToUpper() + ", " + AccountType.OrdinaryIncome.GetValue().ToUpper() + ", " + AccountType.OrdinaryIncomeAndCOGS.GetValue().ToUpper() + ", " + AccountType.OrdinaryIncomeAndExpense.GetValue().ToUpper() + ", " + AccountType.OtherAsset.GetValue().ToUpper() + ", " + AccountType.OtherCurrentAsset.GetValue().ToUpper() + ", " + AccountType.OtherCurrentLiability.GetValue().ToUpper() + ", " + AccountType.OtherExpense.GetValue().ToUpper() + ", " + AccountType.OtherIncome.GetValue().ToUpper() + ", " + AccountType.OtherIncomeOrExpense.GetValue().ToUpper();

        /// <summary>
        /// This stores the same name that is also handed to the base constructor as the element
        /// value. GetValue reads this copy.
        /// </summary>
        private string value = "";

        /// <summary>
        /// Runs once per static field during type initialization, so these are the only AccountType
        /// objects the class ever creates.
        /// </summary>
        private AccountType(string value) : base("AccountTypeFilter", value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the name in its declared casing, for example "APOrCreditCard".
        /// </summary>
        public string GetValue()
        {
            string text = this.value;
            return text;
        }

        /// <summary>
        /// Case-insensitive lookup over every AccountType, None included, so "none" parses to None.
        /// No trimming is done, and null input or unmatched input produces an error labelled
        /// AccountTypeFilterType.
        /// </summary>
        public static AccountType Parse(string text)
        {
            if (text == null)
            {
                throw ErrorFactory.CreateError("500", "{0} parsing error. The value cannot be null.", new object[]
                {
                    "AccountTypeFilterType"
                });
            }
            // Lowercased once with current-culture rules, for example "OrdinaryIncomeAndCOGS"
            // becomes "ordinaryincomeandcogs", and each candidate is lowercased the same way.
            string lower = text.ToLower();
            AccountType result;
            // The check order does not change the result, because every name is distinct and each
            // comparison checks the whole string.
            if (AccountType.None.GetValue().ToLower().Equals(lower))
            {
                result = AccountType.None;
            }
            else
            {
                if (AccountType.AccountsPayable.GetValue().ToLower().Equals(lower))
                {
                    result = AccountType.AccountsPayable;
                }
                else
                {
                    if (AccountType.AccountsReceivable.GetValue().ToLower().Equals(lower))
                    {
                        result = AccountType.AccountsReceivable;
                    }
                    else
                    {
                        if (AccountType.AllowedFor1099.GetValue().ToLower().Equals(lower))
                        {
                            result = AccountType.AllowedFor1099;
                        }
                        else
                        {
                            if (AccountType.APAndSalesTax.GetValue().ToLower().Equals(lower))
                            {
                                result = AccountType.APAndSalesTax;
                            }
                            else
                            {
                                if (AccountType.APOrCreditCard.GetValue().ToLower().Equals(lower))
                                {
                                    result = AccountType.APOrCreditCard;
                                }
                                else
                                {
                                    if (AccountType.ARAndAP.GetValue().ToLower().Equals(lower))
                                    {
                                        result = AccountType.ARAndAP;
                                    }
                                    else
                                    {
                                        if (AccountType.Asset.GetValue().ToLower().Equals(lower))
                                        {
                                            result = AccountType.Asset;
                                        }
                                        else
                                        {
                                            if (AccountType.BalanceSheet.GetValue().ToLower().Equals(lower))
                                            {
                                                result = AccountType.BalanceSheet;
                                            }
                                            else
                                            {
                                                if (AccountType.Bank.GetValue().ToLower().Equals(lower))
                                                {
                                                    result = AccountType.Bank;
                                                }
                                                else
                                                {
                                                    if (AccountType.BankAndARAndAPAndUF.GetValue().ToLower().Equals(lower))
                                                    {
                                                        result = AccountType.BankAndARAndAPAndUF;
                                                    }
                                                    else
                                                    {
                                                        if (AccountType.BankAndUF.GetValue().ToLower().Equals(lower))
                                                        {
                                                            result = AccountType.BankAndUF;
                                                        }
                                                        else
                                                        {
                                                            if (AccountType.CostOfSales.GetValue().ToLower().Equals(lower))
                                                            {
                                                                result = AccountType.CostOfSales;
                                                            }
                                                            else
                                                            {
                                                                if (AccountType.CreditCard.GetValue().ToLower().Equals(lower))
                                                                {
                                                                    result = AccountType.CreditCard;
                                                                }
                                                                else
                                                                {
                                                                    if (AccountType.CurrentAsset.GetValue().ToLower().Equals(lower))
                                                                    {
                                                                        result = AccountType.CurrentAsset;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (AccountType.CurrentAssetAndExpense.GetValue().ToLower().Equals(lower))
                                                                        {
                                                                            result = AccountType.CurrentAssetAndExpense;
                                                                        }
                                                                        else
                                                                        {
                                                                            if (AccountType.CurrentLiability.GetValue().ToLower().Equals(lower))
                                                                            {
                                                                                result = AccountType.CurrentLiability;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (AccountType.Equity.GetValue().ToLower().Equals(lower))
                                                                                {
                                                                                    result = AccountType.Equity;
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (AccountType.EquityAndIncomeAndExpense.GetValue().ToLower().Equals(lower))
                                                                                    {
                                                                                        result = AccountType.EquityAndIncomeAndExpense;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (AccountType.ExpenseAndOtherExpense.GetValue().ToLower().Equals(lower))
                                                                                        {
                                                                                            result = AccountType.ExpenseAndOtherExpense;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (AccountType.FixedAsset.GetValue().ToLower().Equals(lower))
                                                                                            {
                                                                                                result = AccountType.FixedAsset;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (AccountType.IncomeAndExpense.GetValue().ToLower().Equals(lower))
                                                                                                {
                                                                                                    result = AccountType.IncomeAndExpense;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (AccountType.IncomeAndOtherIncome.GetValue().ToLower().Equals(lower))
                                                                                                    {
                                                                                                        result = AccountType.IncomeAndOtherIncome;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (AccountType.Liability.GetValue().ToLower().Equals(lower))
                                                                                                        {
                                                                                                            result = AccountType.Liability;
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if (AccountType.LiabilityAndEquity.GetValue().ToLower().Equals(lower))
                                                                                                            {
                                                                                                                result = AccountType.LiabilityAndEquity;
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                if (AccountType.LongTermLiability.GetValue().ToLower().Equals(lower))
                                                                                                                {
                                                                                                                    result = AccountType.LongTermLiability;
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    if (AccountType.NonPosting.GetValue().ToLower().Equals(lower))
                                                                                                                    {
                                                                                                                        result = AccountType.NonPosting;
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        if (AccountType.OrdinaryExpense.GetValue().ToLower().Equals(lower))
                                                                                                                        {
                                                                                                                            result = AccountType.OrdinaryExpense;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            if (AccountType.OrdinaryIncome.GetValue().ToLower().Equals(lower))
                                                                                                                            {
                                                                                                                                result = AccountType.OrdinaryIncome;
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                if (AccountType.OrdinaryIncomeAndCOGS.GetValue().ToLower().Equals(lower))
                                                                                                                                {
                                                                                                                                    result = AccountType.OrdinaryIncomeAndCOGS;
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    if (AccountType.OrdinaryIncomeAndExpense.GetValue().ToLower().Equals(lower))
                                                                                                                                    {
                                                                                                                                        result = AccountType.OrdinaryIncomeAndExpense;
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                    {
                                                                                                                                        if (AccountType.OtherAsset.GetValue().ToLower().Equals(lower))
                                                                                                                                        {
                                                                                                                                            result = AccountType.OtherAsset;
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                        {
                                                                                                                                            if (AccountType.OtherCurrentAsset.GetValue().ToLower().Equals(lower))
                                                                                                                                            {
                                                                                                                                                result = AccountType.OtherCurrentAsset;
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                            {
                                                                                                                                                if (AccountType.OtherCurrentLiability.GetValue().ToLower().Equals(lower))
                                                                                                                                                {
                                                                                                                                                    result = AccountType.OtherCurrentLiability;
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                    if (AccountType.OtherExpense.GetValue().ToLower().Equals(lower))
                                                                                                                                                    {
                                                                                                                                                        result = AccountType.OtherExpense;
                                                                                                                                                    }
                                                                                                                                                    else
                                                                                                                                                    {
                                                                                                                                                        if (AccountType.OtherIncome.GetValue().ToLower().Equals(lower))
                                                                                                                                                        {
                                                                                                                                                            result = AccountType.OtherIncome;
                                                                                                                                                        }
                                                                                                                                                        else
                                                                                                                                                        {
                                                                                                                                                            if (AccountType.OtherIncomeOrExpense.GetValue().ToLower().Equals(lower))
                                                                                                                                                            {
                                                                                                                                                                result = AccountType.OtherIncomeOrExpense;
                                                                                                                                                            }
                                                                                                                                                            else
                                                                                                                                                            {
                                                                                                                                                                // Reached for text that matches no account type
                                                                                                                                                                // name, including the empty string. The original,
                                                                                                                                                                // un-lowercased text is passed into the error.
                                                                                                                                                                throw ErrorFactory.CreateError("500", "{0} parsing error. The value [{1}] is not recognized as a valid value.", new object[]
                                                                                                                                                                {
                                                                                                                                                                    "AccountTypeFilterType",
                                                                                                                                                                    text
                                                                                                                                                                });
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returns a shared static instance, so AccountFilter's != None test compares by
            // reference reliably.
            return result;
        }

        /// <summary>
        /// Returns the joined uppercase names built once when the type is initialized, with NONE
        /// first.
        /// </summary>
        public static string GetUpperNames()
        {
            string text = AccountType.upperNames;
            return text;
        }

        /// <summary>
        /// Same text as GetValue, in original casing.
        /// </summary>
        public override string ToString()
        {
            string text = this.GetValue();
            return text;
        }
    }

    /// <summary>
    /// List filter written under "ReportEntityFilter". It works the same way as AccountFilter, with
    /// an EntityType that takes priority over list entries whenever it is not None.
    /// </summary>
    internal sealed class EntityFilter : ListFilter
    {
        /// <summary>
        /// None marks "no entity type". The reference comparisons below depend on EntityType values
        /// always being the shared static instances.
        /// </summary>
        private EntityType entityType = EntityType.None;

        public EntityFilter() : base("ReportEntityFilter")
        {
        }

        /// <summary>
        /// Setting None hands output back to the inherited list stores.
        /// </summary>
        public void SetEntityType(EntityType type)
        {
            this.entityType = type;
        }

        /// <summary>
        /// A set entity type is written as its own element, and the ListFilter entries are then
        /// skipped.
        /// </summary>
        protected override void WriteValue(XmlBuilder builder)
        {
            if (this.entityType != EntityType.None)
            {
                // The EntityType instance writes itself, under element name "EntityTypeFilter"
                // with its name as value.
                this.entityType.WriteTo(builder);
                return;
            }
            base.WriteValue(builder);
        }

        /// <summary>
        /// True for a set entity type or for list content that WriteValue would write, keeping the
        /// two methods consistent.
        /// </summary>
        public override bool IsEnabled()
        {
            return this.entityType != EntityType.None || base.IsEnabled();
        }
    }

    /// <summary>
    /// Closed set of entity kinds. Like AccountType, each instance is itself a ReportFilterElement
    /// with a fixed name and value, and only the static instances below exist.
    /// </summary>
    internal sealed class EntityType : ReportFilterElement
    {
        public static readonly EntityType Customer = new EntityType("Customer");

        public static readonly EntityType Employee = new EntityType("Employee");

        public static readonly EntityType OtherName = new EntityType("OtherName");

        public static readonly EntityType Vendor = new EntityType("Vendor");

        /// <summary>
        /// Declared last but listed first in upperNames. It has to come before upperNames for
        /// initialization to succeed.
        /// </summary>
        public static readonly EntityType None = new EntityType("None");

        /// <summary>
        /// Built after all five instances exist, and gives "NONE, CUSTOMER, EMPLOYEE, OTHERNAME,
        /// VENDOR".
        /// </summary>
        private static readonly string upperNames = EntityType.None.GetValue().ToUpper() + ", " + EntityType.Customer.GetValue().ToUpper() + ", " + EntityType.Employee.GetValue().ToUpper() + ", " + EntityType.OtherName.GetValue().ToUpper() + ", " + EntityType.Vendor.GetValue().ToUpper();

        /// <summary>
        /// The constructor always overwrites this initial value. It is read by GetValue, Parse and
        /// ToString.
        /// </summary>
        private string value = "";

        /// <summary>
        /// Each instance uses the element name "EntityTypeFilter" and its own name as the element
        /// value.
        /// </summary>
        private EntityType(string value) : base("EntityTypeFilter", value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the name in its declared casing, for example "OtherName".
        /// </summary>
        public string GetValue()
        {
            string text = this.value;
            return text;
        }

        /// <summary>
        /// Case-insensitive lookup, so "VENDOR" gives Vendor and "none" gives None. There is no
        /// trimming, and null input or unknown input produces an error labelled
        /// EntityTypeFilterType.
        /// </summary>
        public static EntityType Parse(string text)
        {
            if (text == null)
            {
                throw ErrorFactory.CreateError("500", "{0} parsing error. The value cannot be null.", new object[]
                {
                    "EntityTypeFilterType"
                });
            }
            // Lowercased once with current-culture rules. Each candidate name is lowercased the
            // same way when compared.
            string lower = text.ToLower();
            EntityType result;
            if (EntityType.Customer.GetValue().ToLower().Equals(lower))
            {
                result = EntityType.Customer;
            }
            else
            {
                if (EntityType.Employee.GetValue().ToLower().Equals(lower))
                {
                    result = EntityType.Employee;
                }
                else
                {
                    if (EntityType.OtherName.GetValue().ToLower().Equals(lower))
                    {
                        result = EntityType.OtherName;
                    }
                    else
                    {
                        if (EntityType.Vendor.GetValue().ToLower().Equals(lower))
                        {
                            result = EntityType.Vendor;
                        }
                        else
                        {
                            // None is checked last here, unlike in AccountType.Parse. Since the
                            // names are distinct, the order does not change the outcome.
                            if (EntityType.None.GetValue().ToLower().Equals(lower))
                            {
                                result = EntityType.None;
                            }
                            else
                            {
                                // Reached for any text that is not one of the five names,
                                // including the empty string. The error carries the rejected text.
                                throw ErrorFactory.CreateError("500", "{0} parsing error. The value [{1}] is not recognized as a valid value.", new object[]
                                {
                                    "EntityTypeFilterType",
                                    text
                                });
                            }
                        }
                    }
                }
            }
            // Always a shared static instance, suitable for EntityFilter's reference comparison
            // against None.
            return result;
        }

        /// <summary>
        /// Returns the uppercase list built during type initialization.
        /// </summary>
        public static string GetUpperNames()
        {
            string text = EntityType.upperNames;
            return text;
        }

        /// <summary>
        /// Same original-casing text as GetValue.
        /// </summary>
        public override string ToString()
        {
            string text = this.GetValue();
            return text;
        }
    }

    /// <summary>
    /// List filter written under "ReportItemFilter". Here an ItemTypeFilter that is not None takes
    /// priority over list entries, in the same way as the account and entity filters.
    /// </summary>
    internal sealed class ItemFilter : ListFilter
    {
        /// <summary>
        /// ItemTypeFilter.None marks "no item type", and WriteValue and IsEnabled compare against
        /// it by reference.
        /// </summary>
        private ItemTypeFilter itemType = ItemTypeFilter.None;

        /// <summary>
        /// Unlike AccountFilter and EntityFilter, this constructor is internal, so it can only be
        /// created within the assembly.
        /// </summary>
        internal ItemFilter() : base("ReportItemFilter")
        {
        }

        /// <summary>
        /// Setting ItemTypeFilter.None hands output back to the inherited list stores.
        /// </summary>
        public void SetItemType(ItemTypeFilter type)
        {
            this.itemType = type;
        }

        /// <summary>
        /// A set item type is written through its own WriteTo and the list entries are skipped.
        /// Otherwise ListFilter's precedence order applies.
        /// </summary>
        protected override void WriteValue(XmlBuilder builder)
        {
            if (this.itemType != ItemTypeFilter.None)
            {
                this.itemType.WriteTo(builder);
                return;
            }
            base.WriteValue(builder);
        }

        /// <summary>
        /// True for a set item type or for list content that WriteValue would write, matching the
        /// two output paths.
        /// </summary>
        public override bool IsEnabled()
        {
            return this.itemType != ItemTypeFilter.None || base.IsEnabled();
        }
    }
}
