using System.Security;

namespace App.Singletons
{
	/// <summary>
	/// Default is never assigned here, so it stays null.
	/// </summary>
	internal sealed class SentinelHolder05
	{
		protected internal static readonly SentinelHolder05 Default;
	}
}
