using System.Security;

namespace App.Singletons
{
	/// <summary>
	/// Default is never assigned here, so it stays null.
	/// </summary>
	internal sealed class SentinelHolder06
	{
		protected internal static readonly SentinelHolder06 Default;
	}
}
