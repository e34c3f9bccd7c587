namespace QuickBooksConnector
{
    /// <summary>
    /// What an XmlParser reports while it reads a text, in document order: each start tag (namespace prefix, name,
    /// qualified name, empty), its text (as the bytes written, entities not decoded) and each end tag; the other events
    /// (comments, processing instructions, ...) are reported where the text holds them.
    /// </summary>
    internal interface ParserCallbacks
    {
        void OnStartDocument(string baseUri);
        void OnEndDocument(string baseUri);
        void OnStartElement(string prefix, string name, string qualifiedName, bool empty);
        void OnEndElement(string prefix, string name, string qualifiedName, bool empty);
        void OnCharacters(byte[] text);
        void OnComment(string text);
        void OnProcessingInstruction(string target, string data);
        void OnDocumentType(string name, string text);
        void OnEntityReference(string name, string[] values);
        void OnEvdefenSection(string text);
        void OnWarning(int code, string message);
        void OnDocumentStart(string text);
    }
}
