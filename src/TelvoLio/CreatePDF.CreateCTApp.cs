/*
 * Fills a PDF form template from the two records and opens the result. A text value is built first
 * from a chain of checks on f4473, then a desktop folder is ensured and an output path is derived
 * from the current time and two f4473 values. Any file already at that path is deleted. The
 * template beside the executable is loaded into the shared pdfLibrary field, fields are set by
 * title from both records, and some pages are removed. The result is saved to the output path and
 * handed to LaunchFile.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TelvoLio.Models;
using TelvoLio.Utility;
using Singletons;

namespace TelvoLio
{
	public partial class CreatePDF : IDisposable
	{
		public void createCTApp(CT4473 ct4473, F4473 f4473)
		{
			string path = string.Empty;
			// GetValueOrDefault turns a missing value into the type's default before the
			// comparison, so a null here never selects the first resource text.
			if (SingletonHolder0476.Invoke(f4473).GetValueOrDefault() == IntConstants.GetFlag(1988))
			{
				path = StringResources.GetString(1412);
			}
			// Each of the next five checks does one of two things, using its own flag constant and
			// resource string for each branch. If path is still empty, a match starts or replaces
			// the text. If path is already set, a match appends a suffix. The final text therefore
			// depends on which checks pass and in what order they run.
			if (Utils.isNull(path))
			{
				if (Holder094.Invoke(f4473) == IntConstants.GetFlag(1992))
				{
					path = path + StringResources.GetString(8892);
				}
			}
			else if (Holder094.Invoke(f4473) == IntConstants.GetFlag(1996))
			{
				path = path + StringResources.GetString(8953);
			}
			if (Utils.isNull(path))
			{
				if (InstanceHolder059.Invoke(f4473) == IntConstants.GetFlag(2000))
				{
					path = StringResources.GetString(9018);
				}
			}
			else if (InstanceHolder059.Invoke(f4473) == IntConstants.GetFlag(2004))
			{
				path = path + StringResources.GetString(9063);
			}
			if (Utils.isNull(path))
			{
				if (Form4473CountReaderC.Invoke(f4473) == IntConstants.GetFlag(2008))
				{
					path = StringResources.GetString(1467);
				}
			}
			else if (Form4473CountReaderC.Invoke(f4473) == IntConstants.GetFlag(2012))
			{
				path = path + StringResources.GetString(9112);
			}
			if (Utils.isNull(path))
			{
				if (InstanceHolder0353.Invoke(f4473) == IntConstants.GetFlag(2016))
				{
					path = StringResources.GetString(1434);
				}
			}
			else if (InstanceHolder0353.Invoke(f4473) == IntConstants.GetFlag(2020))
			{
				path = path + StringResources.GetString(9127);
			}
			if (Utils.isNull(path))
			{
				if (SingletonHolder008.Invoke(f4473) == IntConstants.GetFlag(2024))
				{
					path = StringResources.GetString(9142);
				}
			}
			else if (SingletonHolder008.Invoke(f4473) == IntConstants.GetFlag(2028))
			{
				path = path + StringResources.GetString(9207);
			}
			// The folder is built from the same desktop path and resource string on both lines, so
			// this creates exactly the folder that was tested.
			if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + StringResources.GetString(9276)))
			{
				Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + StringResources.GetString(9276));
			}
			string str = Path.GetDirectoryName(Application.ExecutablePath) + StringResources.GetString(9331);
			string str2 = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			string str3 = StringResources.GetString(9386);
			string str4 = StringResources.GetString(9443);
			DateTime dateTime = DateTime.Now;
			// The output name comes from a format string filled with the current time and two
			// f4473 values, then passed through InstanceHolder0206.Call. Two runs for the same
			// record in the same time unit therefore produce the same path.
			string text = str2 + str3 + InstanceHolder0206.Call(string.Format(str4, dateTime.ToString(StringResources.GetString(785)), SingletonHolder0182.Invoke(f4473), SelfHolder040.Invoke(f4473)));
			// An existing file is removed so the later save does not collide with it. If the first
			// delete fails, the user sees an error naming the path and one retry is made. A second
			// failure throws out of this method before the template is loaded.
			if (File.Exists(text))
			{
				try
				{
					File.Delete(text);
				}
				catch
				{
					Utils.ShowError(StringResources.GetString(454) + text);
					File.Delete(text);
				}
			}
			// All fields are set only when the load result equals this flag constant. For any
			// other result the method returns without saving, launching or showing a message.
			if (pdfLibrary.LoadFromFile(str, "") == IntConstants.GetFlag(2052))
			{
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9492), AccessorHolder1.Invoke(f4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9507), InstanceHolder1299.Invoke(f4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9522), InstanceHolder17.Invoke(f4473).ToString());
				// The name joins its parts with the same separator string. The part from
				// StaticHolder108 is included only when it is not null by Utils.isNull, which
				// keeps a doubled separator out of the field when it is absent.
				string nameValue;
				if (!Utils.isNull(StaticHolder108.Invoke(f4473)))
				{
					nameValue = string.Concat(new string[]
					{
						SelfHolder040.Invoke(f4473),
						StringResources.GetString(651),
						StaticHolder108.Invoke(f4473),
						StringResources.GetString(651),
						InstanceHolder1153.Invoke(f4473),
						StringResources.GetString(651),
						InstanceHolder982.Invoke(f4473)
					});
				}
				else
				{
					nameValue = string.Concat(new string[]
					{
						SelfHolder040.Invoke(f4473),
						StringResources.GetString(651),
						InstanceHolder1153.Invoke(f4473),
						StringResources.GetString(651),
						InstanceHolder982.Invoke(f4473)
					});
				}
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9533), nameValue);
				// dateTime is reused here, and at each later date field, for a different record
				// date; its earlier value, the current time, has already been used for the file
				// name.
				dateTime = SharedInstanceHolder85.Invoke(f4473);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5556), dateTime.ToString(StringResources.GetString(2262)));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9542), string.Concat(new string[]
				{
					StaticHolder058.Invoke(f4473),
					StringResources.GetString(651),
					StaticHolder030.Invoke(f4473),
					StringResources.GetString(651),
					SingletonHolder051.Invoke(f4473),
					StringResources.GetString(626),
					InstanceHolder942.Invoke(f4473)
				}));
				// bottomCode stays empty when the item type matches none of the three resource
				// strings, so the field is written blank rather than left at the template's value.
				string bottomCode = string.Empty;
				string itemType = SingletonHolder0543.Invoke(f4473);
				if (itemType == StringResources.GetString(9557))
				{
					bottomCode = StringResources.GetString(9566);
				}
				else if (itemType == StringResources.GetString(9560))
				{
					bottomCode = StringResources.GetString(9575);
				}
				else if (itemType == StringResources.GetString(9563))
				{
					bottomCode = StringResources.GetString(9588);
				}
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6437), bottomCode);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9609), path);
				// These two fields are composed from record values with fixed resource strings
				// placed around them.
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9618), QuayHolder.Invoke(f4473) + StringResources.GetString(9631) + SingletonHolder0375.Invoke(f4473) + StringResources.GetString(9636));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1314), SingletonHolder047.Invoke(f4473) + StringResources.GetString(9639));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9650), InstanceHolder7.Invoke(ct4473));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9667), StaticHolder130.Invoke(ct4473));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1396), SingletonHolder1072.Invoke(f4473));
				// When the value from InstanceHolder0332 equals this flag constant, a fixed
				// resource text replaces the value from Form4473CountReaderH.
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9686), (InstanceHolder0332.Invoke(f4473) == IntConstants.GetFlag(2144)) ? StringResources.GetString(9701) : Form4473CountReaderH.Invoke(f4473));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9708), InstanceHolder0996.Invoke(f4473));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9715), InstanceHolder0516.Invoke(ct4473));
				dateTime = InstanceHolder792.Invoke(ct4473);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9732), dateTime.ToString(StringResources.GetString(2262)));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9757), InstanceHolder402.Invoke(ct4473));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9774), Holder114.Invoke(ct4473));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9787), SelfHolder060.Invoke(f4473));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1201), InstanceHolder1269.Invoke(f4473));
				dateTime = InstanceHolder0094.Invoke(f4473);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9816), dateTime.ToString(StringResources.GetString(2262)));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9841), Form4473OptionalIntReaderB.Invoke(f4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9856), StaticHolder075.Invoke(f4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9871), SharedInstanceHolder71.Invoke(f4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9886), SingletonHolder0293.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9901), Holder017.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9916), SingletonHolder0362.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9931), SelfHolder068.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9946), SharedInstanceHolder38.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9961), InstanceHolder1105.Invoke(ct4473));
				// The record date is compared with a date parsed from a resource string, using the
				// current culture. An equal date is written as an empty field rather than
				// formatted.
				string nowDateString;
				if (InstanceHolder542.Invoke(ct4473) != DateTime.Parse(StringResources.GetString(1703)))
				{
					dateTime = InstanceHolder542.Invoke(ct4473);
					nowDateString = dateTime.ToString(StringResources.GetString(2262));
				}
				else
				{
					nowDateString = string.Empty;
				}
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9974), nowDateString);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9985), InstanceHolder0543.Invoke(ct4473));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(10000), StaticHolder045.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(10015), SingletonHolder0272.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(10020), InstanceHolder81.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(10025), InstanceHolder434.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(10030), SingletonHolder1023.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(10035), InstanceHolder1044.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(10040), InstanceHolder1255.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(10045), InstanceHolder1210.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(10050), SingletonHolder1102.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(10055), SingletonHolder0174.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(10060), InstanceHolder633.Invoke(ct4473).ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(10067), AccessorHolder2.Invoke(ct4473).ToString());
				// The value is produced by a chain of nested calls that start from
				// SingletonHolder0242.Call with no record input, so it does not depend on either
				// record.
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(10074), StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SingletonHolder0242.Call()), IntConstants.GetFlag(2148)), StringResources.GetString(8336))));
				// Starting at the page count and stepping by a constant, the loop removes every
				// page whose number differs from the kept number. When the step is positive,
				// working from the end means each removal does not shift the numbers of pages
				// still to be visited.
				for (int page = pdfLibrary.PageCount(); page > IntConstants.GetFlag(2160); page -= IntConstants.GetFlag(2156))
				{
					if (page != IntConstants.GetFlag(2152))
					{
						PageRemover.Invoke(pdfLibrary, page);
					}
				}
				// The file is saved only after all fields are set and pages removed, so the opened
				// file shows the finished form.
				pdfLibrary.SaveToFile(text);
				LaunchFile(text);
			}
		}
	}
}
