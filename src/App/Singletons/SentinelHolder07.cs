using System.Security;

namespace App.Singletons
{
	/// <summary>
	/// Default is never assigned here, so it stays null.
	/// </summary>
	internal sealed class SentinelHolder07
	{
		protected internal static readonly SentinelHolder07 Default;
	}
}
