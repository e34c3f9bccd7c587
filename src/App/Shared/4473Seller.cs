/*
 * Declares delegate signatures for handlers of value-changed and value-removed events.
 */
namespace App.Shared
{
	internal delegate void ValueChangedHandler(object sender, ValueChangedEventArgs e);
	internal delegate void ValueRemovedHandler(object sender, ValueRemovedEventArgs e);
}
