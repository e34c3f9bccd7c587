/*
 * Stores a ProgID, a name and a class ID, all set by the constructor. The parameterless
 * constructor uses three empty strings, Clone copies the instance with MemberwiseClone, and
 * GetThirdText returns the class ID, which is the third constructor argument.
 */
namespace QuickBooksConnector
{
	using System;

	/// <summary>
	/// Holds a programmatic ID, a name and a class ID.
	/// </summary>
	internal sealed class StringTriple : ICloneable
	{
		public StringTriple() : this("", "", "")
		{
		}
        public StringTriple(string sProgId, string sName, string sClsid)
        {
			this.sClsid = sClsid;
			this.sProgId = sProgId;
			this.sName = sName;
        }
        public object Clone()
		{
            // A shallow copy gives independent values here because strings are immutable.
            object x = this.MemberwiseClone();
            return x;
		}
		public string GetThirdText()
		{
			string s = sClsid;
			return s;
		}
		#region Data Members
		private string sClsid = "";
		private string sProgId = "";
		private string sName = "";
		#endregion
	}
}
