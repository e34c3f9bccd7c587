namespace QuickBooksConnector {
    /// <summary>
    /// A "request" message.
    /// </summary>
    internal class ReportFilterElement {

        public ReportFilterElement(string tagName) : 
                this(tagName, "") {
        }
        
        private string tag = "";
        
        private string text = "";
        
        /// <summary>
        /// Initializes a new instance of the element with tag name and value.
        /// </summary>
        /// <param name="tagName">
        /// The tag name.
        /// </param>
        /// <param name="value">
        /// The tag value.
        /// </param>
        public ReportFilterElement(string tagName, string value) {
            tag = tagName;
            text = value;
        }
        
        /// <summary>
        /// Append qb string.
        /// </summary>
        /// <param name="builder">
        /// String buffer.
        /// </param>
        public virtual void WriteTo(XmlBuilder builder) {
            if (this.IsEnabled()) {
                WriteOpenTag(builder);
                WriteValue(builder);
                WriteCloseTag(builder);
            }
        }
        
        /// <summary>
        /// Write the start tag.
        /// </summary>
        /// <param name="builder">
        /// String buffer.
        /// </param>
        protected virtual void WriteOpenTag(XmlBuilder builder) {
            builder.Append("<");
            builder.Append(tag);
            builder.Append(">");
        }
        
        /// <summary>
        /// Write the end tag.
        /// </summary>
        /// <param name="builder">
        /// String buffer.
        /// </param>
        protected virtual void WriteCloseTag(XmlBuilder builder) {
            builder.Append("</");
            builder.Append(tag);
            builder.Append(">");
        }
        
        /// <summary>
        /// Write the tag value.
        /// </summary>
        /// <param name="builder">
        /// String buffer.
        /// </param>
        protected virtual void WriteValue(XmlBuilder builder) {
            builder.Append(text);
        }
        
        /// <summary>
        /// Determines whether the current settings are sufficient.
        /// </summary>
        public virtual bool IsEnabled() {
            bool enabled = true;
            return enabled;
        }
    }
}
