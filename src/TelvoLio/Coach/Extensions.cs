/*
 * Extends string with one regex replacement whose pattern, replacement and options are looked up
 * by number, after which the result passes through one more transform.
 */
using System.Text;
using System.Text.RegularExpressions;
using Singletons;

namespace TelvoLio.Coach
{
    public static class Extensions
    {
		public static string SplitCamelCase(this string str) {
		return StaticHolder031.Transform(InstanceHolder0463.RegexReplace(str, Messages.GetString(268920), Messages.GetString(268935), (RegexOptions)RegexOptionCodes.GetValue(63448)));
		}
    }
}
