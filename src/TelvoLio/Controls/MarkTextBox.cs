namespace TelvoLio.Controls
{
    /// <summary>
    /// The text box the designers of the state hold, disposition and outside-process windows place for free-text
    /// entries: the project's TextBoxBase with its watermark (mark text) and custom clear button.
    /// </summary>
    public class MarkTextBox : TextBoxBase
    {
    }
}
