using System.Security;

namespace App.Singletons
{
	/// <summary>
	/// Default is never assigned here, so it stays null.
	/// </summary>
	internal sealed class SentinelHolder08
	{
		protected internal static readonly SentinelHolder08 Default;
	}
}
