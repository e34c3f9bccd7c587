/*
 * Computes the Levenshtein edit distance between two strings by filling a dynamic-programming
 * table whose cells hold the fewest insertions, deletions or substitutions that turn one prefix
 * into another.
 */
#region Using Declarations

using DevComponents.DotNetBar;
using System;

#endregion Using Declarations

namespace TelvoLio.Option
{
	public partial class OptionsForm : OfficeForm
	{
		private static class EditDistance
		{
			public static int Levenshtein(string source, string target)
			{
				var sourceLength = source.Length;
				var targetLength = target.Length;
				// An empty side costs one insertion per character of the other, so "" versus "abc"
				// gives 3.
				if (sourceLength == 0) return targetLength;
				if (targetLength == 0) return sourceLength;

				var distance = new int[sourceLength + 1, targetLength + 1];

				for (var index = 1; index <= sourceLength; index++)
					distance[index, 0] = index;

				for (var index = 1; index <= targetLength; index++)
					distance[0, index] = index;

				for (var index = 1; index <= sourceLength; index++)
					for (var index2 = 1; index2 <= targetLength; index2++)
					{
						var cost = (target[index2 - 1] == source[index - 1]) ? 0 : 1;

						// Takes the cheapest of deletion, insertion, or match/substitution; "cat"
						// to "cut" ends at 1.
						distance[index, index2] = Math.Min(Math.Min(distance[index - 1, index2] + 1, distance[index, index2 - 1] + 1), distance[index - 1, index2 - 1] + cost);
					}

				return distance[sourceLength, targetLength];
			}
		}
	}
}
