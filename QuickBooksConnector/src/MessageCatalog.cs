/*
 * Holds a fixed table of log and error message texts, and swaps a text for its catalog entry
 * before the text is formatted. The constructor fills a KeyIndexMap in which every value equals
 * its key. Localize replaces a text only when its language argument equals ErrorBuilder.a. Format
 * always passes ErrorBuilder.a, then hands the chosen text and its arguments to ErrorBuilder.x.
 * Format reads the shared Source instance, so the table is built once, when the type's static
 * fields are initialized.
 */
using System;

namespace QuickBooksConnector {
    /// <summary>
    /// The protected internal constructor means instances are created only inside this assembly or
    /// by derived types. Format uses only the static Source instance.
    /// </summary>
    internal class MessageCatalog : CatalogBase {
        /// <summary>
        /// Keys are the message texts themselves, with their leading and trailing spaces. Each
        /// value written by the constructor is the same string as its key.
        /// </summary>
        private KeyIndexMap<string, string> messages;
        protected internal MessageCatalog() {
            messages = new KeyIndexMap<string, string> ();
            // Each entry is stored under its own text, so for these keys Localize returns a string
            // equal to its input: "Success: ({0} ms)." stays "Success: ({0} ms).". Placeholders
            // such as {0} and {1} are kept for the later formatting step.
            messages.u ("Page successful: {0} results ({1} ms).", "Page successful: {0} results ({1} ms).");
            messages.u ("Success: {0} results ({1} ms).", "Success: {0} results ({1} ms).");
            messages.u ("Success: ({0} ms).", "Success: ({0} ms).");
            messages.u ("NextPage: [{0}]. ", "NextPage: [{0}]. ");
            messages.u ("Executed query: [{0}].", "Executed query: [{0}].");
            messages.u ("Executing query: [{0}].", "Executing query: [{0}].");
            messages.u (" Mode: [Schema Only].", " Mode: [Schema Only].");
            messages.u ("Cache: {0} rows inserted or updated.", "Cache: {0} rows inserted or updated.");
            messages.u ("Opened {0} connection. Version: {1}.", "Opened {0} connection. Version: {1}.");
            messages.u ("Edition: [{0}].", "Edition: [{0}].");
            messages.u ("Connection String: {0}", "Connection String: {0}");
            messages.u ("Executed table schema query: Table: [{0}], ", "Executed table schema query: Table: [{0}], ");
            messages.u ("Executing table schema query: [{0}]. ", "Executing table schema query: [{0}]. ");
            messages.u ("Executed column schema query: [{0}], ", "Executed column schema query: [{0}], ");
            messages.u ("Executing column schema query: [{0}]. ", "Executing column schema query: [{0}]. ");
            messages.u ("Executed procedure schema query: [{0}], ", "Executed procedure schema query: [{0}], ");
            messages.u ("Executed procedure parameters schema query: [{0}]. ", "Executed procedure parameters schema query: [{0}]. ");
            messages.u ("Executing cache query: [{0}] ", "Executing cache query: [{0}] ");
            messages.u ("Executed query: [{0}].  Success: {1} rows deleted {2}  rows inserted/updated ({3} ms).", "Executed query: [{0}].  Success: {1} rows deleted {2}  rows inserted/updated ({3} ms).");
            messages.u ("Args: [{0}].", "Args: [{0}].");
            messages.u ("Error: {0}", "Error: {0}");
            messages.u ("Cache failed: {0}", "Cache failed: {0}");
            messages.u ("Warning: {0}", "Warning: {0}");
            messages.u ("Invalid object name '{0}'.", "Invalid object name '{0}'.");
            messages.u ("Column {0} datatype '{1}' does not match the datatype found in the cache.", "Column {0} datatype '{1}' does not match the datatype found in the cache.");
            messages.u ("Column {0} size ({1}) does not match the column size found in the cache ({2}).", "Column {0} size ({1}) does not match the column size found in the cache ({2}).");
            messages.u ("Warning: ReplicateIgnoreDeletedErrors is set to true, an error occured in GETDELETED but was ignored.", "Warning: ReplicateIgnoreDeletedErrors is set to true, an error occured in GETDELETED but was ignored.");
            messages.u ("Packet parsing error", "Packet parsing error");
            messages.u ("Connection: PreLogin", "Connection: PreLogin");
            messages.u ("Connection: TLS Negotiation Hello", "Connection: TLS Negotiation Hello");
            messages.u ("Connection: TLS Key Exchange", "Connection: TLS Key Exchange");
            messages.u ("Connection: Application Data", "Connection: Application Data");
            messages.u ("Connection: Login", "Connection: Login");
            messages.u ("SQL Batch: {0}", "SQL Batch: {0}");
            messages.u ("RPCBatch: {0}", "RPCBatch: {0}");
            messages.u ("Parameter: {0} - {1}", "Parameter: {0} - {1}");
            messages.u ("SMP Request Raw: ", "SMP Request Raw: ");
            messages.u ("SMP Request: {0}", "SMP Request: {0}");
            messages.u ("TDS Request Raw(Fragment): ", "TDS Request Raw(Fragment): ");
            messages.u ("TDS Request Raw: ", "TDS Request Raw: ");
            messages.u ("TDS Request: {0} ", "TDS Request: {0} ");
            messages.u ("The SYN SMP packet is missed ", "The SYN SMP packet is missed ");
        }

        /// <summary>
        /// Returns text unchanged unless language equals ErrorBuilder.a and the map lookup gives
        /// back a non-null string, in which case that string is returned. Equals is called on
        /// language, so a null language throws instead of falling through.
        /// </summary>
        public string Localize(string language, string text) {
            string result = text;
            if (language.Equals(ErrorBuilder.a)) {
                string lString = messages.g (text);
                // A null lookup result leaves result as the input, so texts missing from the table
                // pass through exactly as given.
                if (lString != null) {
                    result = lString;
                }
            }
            return result;
        }

        /// <summary>The catalog Format looks its texts up in.</summary>
        public static readonly MessageCatalog Source = new MessageCatalog();

        /// <summary>
        /// For example, Format("Error: {0}", message) first localizes "Error: {0}" (here to the
        /// same text), then passes it with the params array to ErrorBuilder.x. The array is empty
        /// when no arguments are given.
        /// </summary>
        public static string Format(string format, params object[] args) {
            string lString = ErrorBuilder.x(Source.Localize(ErrorBuilder.a, format), args);
            return lString;
        }
    }
}
