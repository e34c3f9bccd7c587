namespace TelvoLio.Dispositions
{
    /// <summary>The disposition window as opened from the welcome screen.</summary>
    public class NFAForm : DisposeBaseForm
    {
        public NFAForm()
        {
            Name = "NFAForm";
        }
    }
}
