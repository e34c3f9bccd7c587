using System.Security;

namespace App.Singletons
{
	/// <summary>
	/// Empty is never assigned here, so it stays null.
	/// </summary>
	internal sealed class EmptyHolder03
	{
		internal static readonly EmptyHolder03 Empty;
	}
}
