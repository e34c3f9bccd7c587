using System.Security;

namespace App.Singletons
{
	/// <summary>
	/// Default is never assigned here, so it stays null.
	/// </summary>
	internal sealed class SentinelHolder02
	{
		protected internal static readonly SentinelHolder02 Default;
	}
}
