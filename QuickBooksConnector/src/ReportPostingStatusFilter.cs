/*
 * Represents the posting-status choice of a report filter, Either, NonPosting or Posting, each
 * held as a shared instance. Parse lowers its input, compares it with each lowered name, and
 * returns the matching shared instance or throws via ErrorFactory. GetAllNames returns "EITHER,
 * NONPOSTING, POSTING".
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class ReportPostingStatusFilter : ReportFilterElement
	{
		public static readonly ReportPostingStatusFilter Either = new ReportPostingStatusFilter("Either");
		public static readonly ReportPostingStatusFilter NonPosting = new ReportPostingStatusFilter("NonPosting");
		public static readonly ReportPostingStatusFilter Posting = new ReportPostingStatusFilter("Posting");
		private static readonly string allNames = ReportPostingStatusFilter.Either.GetValue().ToUpper() + ", " + ReportPostingStatusFilter.NonPosting.GetValue().ToUpper
			() + ", " + ReportPostingStatusFilter.Posting.GetValue().ToUpper();
		private string value = "";
		/// <summary>
		/// Unlike the private constructors of the other filter value classes here, this one is
		/// public. An instance built through it is a different object from the shared field of the
		/// same name, and Parse never returns such an instance.
		/// </summary>
		public ReportPostingStatusFilter(string value) : base("ReportPostingStatusFilter", value)
		{
			this.value = value;
		}

		public string GetValue()
		{
			string result = this.value;
			return result;
		}

		public static ReportPostingStatusFilter Parse(string text)
		{
			if (text == null)
			{
				throw ErrorFactory.CreateError("500", "{0} parsing error. The value cannot be null.", new object[] {
					"ReportPostingStatusFilter"
				});
			}
			string lowered = text.ToLower();
			ReportPostingStatusFilter result;
			if (ReportPostingStatusFilter.Either.GetValue().ToLower().Equals(lowered))
			{
				result = ReportPostingStatusFilter.Either;
			}
			else if (ReportPostingStatusFilter.NonPosting.GetValue().ToLower().Equals(lowered))
			{
				// Whole-string comparison keeps "posting" from matching NonPosting, because
				// "nonposting" and "posting" differ as complete strings.
				result = ReportPostingStatusFilter.NonPosting;
			}
			else if (ReportPostingStatusFilter.Posting.GetValue().ToLower().Equals(lowered))
			{
				result = ReportPostingStatusFilter.Posting;
			}
			else
			{
				throw ErrorFactory.CreateError("500", "{0} parsing error. The value [{1}] is not recognized as a valid value.", new object[] {
					"ReportPostingStatusFilter", text
				});
			}
			return result;
		}

		public static string GetAllNames()
		{
			string result = ReportPostingStatusFilter.allNames;
			return result;
		}
	}
}
