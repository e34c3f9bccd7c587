namespace TelvoLio.Models
{
    public partial class NFA_Forms_Model
    {
        /// <summary>The folder of the form's PDF (the 4473 seller window combines ToolsFromA and ToolsFromB into its path).</summary>
        public string ToolsFromA { get { return Form_Path; } set { Form_Path = value; } }

        /// <summary>The file name of the form's PDF.</summary>
        public string ToolsFromB { get { return Form_Name; } set { Form_Name = value; } }
    }
}
