namespace TelvoLio.LEEP
{
    /// <summary>
    /// Member order fixes each kind's underlying integer, so reordering changes stored values.
    /// </summary>
    public enum elementType
    {
        checkBox,
        IOcheckBox,
        radioButton,
        textBox,
        triggerChange,
        comboBox,
        continueButton,
        buttonClick,
        focusOnElement,
        setElementValue,
        stateTextBox
    }
}
