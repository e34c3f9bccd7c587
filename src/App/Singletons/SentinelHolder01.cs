using System.Security;

namespace App.Singletons
{
	/// <summary>
	/// Sealed holder whose Default field is never assigned here, so it stays null.
	/// </summary>
	internal sealed class SentinelHolder01
	{
		protected internal static readonly SentinelHolder01 Default;
	}
}
