using System.Security;

namespace App.Singletons
{
	/// <summary>
	/// Empty is never assigned here, so it stays null.
	/// </summary>
	internal sealed class EmptyHolder02
	{
		internal static readonly EmptyHolder02 Empty;
	}
}
