using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace QuickBooksConnector
{
    /// <summary>
    /// What one operation runs in: its inputs read by name (a list input, "itemname#", holds one value per line), the
    /// objects it is handed (the parsed query, the connection), and the rows it answers with: outputs are set by name on
    /// the current row (a list output, "itemname#", gathers one value per call) and the row is pushed.
    /// </summary>
    internal class RequestContext3
    {
        private readonly RequestParams inputs;
        private readonly Dictionary<string, object> objects = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly List<IRequestParams> rows = new List<IRequestParams>();
        private IRequestParams current = new RequestParams();

        public RequestContext3(RequestParams inputs)
        {
            this.inputs = inputs ?? new RequestParams();
        }

        /// <summary>
        /// Gives each input the operation's description declares with a default (&lt;input name=x ... default='y'/&gt;, or def='y') that
        /// value, where no value was given.
        /// </summary>
        public void ApplyDefaults(string description)
        {
            foreach (Match input in Regex.Matches(description ?? "", "<input\\s[^>]*>", RegexOptions.IgnoreCase))
            {
                Match name = Regex.Match(input.Value, "\\bname\\s*=\\s*['\"]?([^'\"\\s/>]+)", RegexOptions.IgnoreCase);
                Match value = Regex.Match(input.Value, "\\b(?:default|def)\\s*=\\s*(?:'([^']*)'|\"([^\"]*)\")", RegexOptions.IgnoreCase);
                if (name.Success && value.Success && inputs.XX(name.Groups[1].Value) == 0)
                    inputs.Ho(name.Groups[1].Value, value.Groups[1].Success ? value.Groups[1].Value : value.Groups[2].Value);
            }
        }

        /// <summary>Hands the operation an object by name (the parsed query, the connection).</summary>
        public void SetObject(string name, object value)
        {
            objects[name] = value;
        }

        /// <summary>The rows pushed so far.</summary>
        public IList<IRequestParams> Rows
        {
            get { return rows.AsReadOnly(); }
        }

        // ---- inputs ----

        /// <summary>The input's (first) value, or null when it was not given.</summary>
        public string jq(string name) { return inputs.Xj(name); }
        public string GetInput(string name) { return jq(name); }
        public string getParameter(string name) { return jq(name); }
        public string getValue(string name) { return jq(name); }
        public string GetParam(string name) { return jq(name); }
        public string GetSetting(string name) { return jq(name); }
        public string Get(string name) { return jq(name); }
        public string getProperty(string name) { return jq(name); }

        /// <summary>How many values a list input holds.</summary>
        public int jU(string name) { return inputs.XX(name); }
        public int GetInputCount(string name) { return jU(name); }
        public int GetCount(string name) { return jU(name); }
        public int getPropertyCount(string name) { return jU(name); }

        /// <summary>A list input's value at the index (from 0), or null.</summary>
        public string Hv(string name, int index) { return inputs.HD(name, index); }
        public string GetInputAt(string name, int index) { return Hv(name, index); }
        public string GetData(string name, int index) { return Hv(name, index); }
        public string getProperty(string name, int index) { return Hv(name, index); }

        /// <summary>All the inputs.</summary>
        public IRequestParams Xp() { return inputs; }

        /// <summary>A new, empty set of values (for the parameters an operation hands on).</summary>
        public IRequestParams XB() { return new RequestParams(); }

        /// <summary>The object handed over under the name, or null.</summary>
        public object jo(string name)
        {
            object value;
            return objects.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>The current output row.</summary>
        public IRequestParams Xw() { return current; }

        // ---- outputs ----

        /// <summary>Sets an output of the current row; a list output ("name#") gathers the value after the ones set before.</summary>
        public void Hf(string name, string value)
        {
            if (name != null && name.EndsWith("#"))
                current.XI(name, value);
            else
                current.Ho(name, value);
        }
        public void SetOutput(string name, string value) { Hf(name, value); }
        public void putData(string name, string value) { Hf(name, value); }
        public void setValue(string name, string value) { Hf(name, value); }
        public void SetData(string name, string value) { Hf(name, value); }
        public void SetField(string name, string value) { Hf(name, value); }
        public void setProperty(string name, string value) { Hf(name, value); }

        /// <summary>Sets a list output's value at the index (from 0).</summary>
        public void q(string name, string value, int index) { current.D(name, value, index); }
        public void SetColumn(string name, string value, int index) { q(name, value, index); }

        /// <summary>Pushes the current row to the answer and starts a new, empty one.</summary>
        public void XU()
        {
            rows.Add(current);
            current = new RequestParams();
        }
        public void PushItem() { XU(); }
        public void PushOutput() { XU(); }
        public void PushResult() { XU(); }
        public void displaySuccess() { XU(); }
        public void WriteRow() { XU(); }
        public void NextRow() { XU(); }
        public void DoneAddingData() { XU(); }
        public void writeRow() { XU(); }

        /// <summary>Pushes the current row with a message, kept as the output named by the label.</summary>
        public void HL(string label, string message)
        {
            if (message != null)
                Hf(label, message);
            XU();
        }

        /// <summary>Makes the given row the current one (null: a new, empty row).</summary>
        public void jM(IRequestParams row) { current = row ?? new RequestParams(); }
        public void SetCurrentItem(IRequestParams row) { jM(row); }
        public void SetCurrentResponse(IRequestParams row) { jM(row); }
        public void setCurrentParameters(IRequestParams row) { jM(row); }
        public void setResponse(IRequestParams row) { jM(row); }
        public void ResetRow(IRequestParams row) { jM(row); }
        public void ResetOutputs(IRequestParams row) { jM(row); }
        public void reset() { jM(null); }
    }
}
