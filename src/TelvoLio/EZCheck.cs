/*
 * A form hosts a WebView2 browser that fills and submits a license lookup on a web page, then
 * reads the results page and copies the dealer details into its public fields for the caller to
 * read once the form has closed. Control flows from the constructor through InitializeAsync, which
 * starts navigation, to WebView21_NavigationCompleted, which branches on the current URL. On a
 * results URL it runs a script, passes the JSON result through GetLines to get a flat list of
 * labels and values, and walks that list to set the fields. FFLNumber, and PrintReport if printing
 * is wanted, must be set before the first page finishes loading.
 */
using DevComponents.DotNetBar.Controls;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio
{
    public partial class EZCheck : DevComponents.DotNetBar.OfficeForm
    {
		/// <summary>
		/// Split on '-' to build element ids on the lookup page; can be overwritten with the
		/// license number found in the results.
		/// </summary>
		public string FFLNumber;
		public DateTime ExpDate;
		public string VendorName;
		public string TradeName;
		public string VendorStreetAddress;
		public string VendorZipCode;
		public string VendorCity;
		public string VendorState;
		/// <summary>
		/// Set true when the parsed results have fewer than 17 entries.
		/// </summary>
		public bool invalidFFL;
		/// <summary>
		/// When true, the page's print button is clicked after a successful parse.
		/// </summary>
		public bool PrintReport;

		/// <summary>
		/// Incremented before each desktop alert so that every alert gets a new id.
		/// </summary>
		private long alertId;

        public EZCheck(bool FullFFL)
        {
            InitializeComponent();

			InitializeAsync();
        }

		/// <summary>
		/// The constructor does not wait for this method; the rest of the work is driven by
		/// NavigationCompleted events.
		/// </summary>
		async void InitializeAsync()
		{
			// The folder must exist before CreateAsync uses it as the browser's user data folder.
			var userDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EZCheck");
			if (!Directory.Exists(userDataFolder))
				Directory.CreateDirectory(userDataFolder);

			var env = await Microsoft.Web.WebView2.Core.CoreWebView2Environment.CreateAsync(null, userDataFolder);
			// Awaited before setting Source so that the control uses this environment rather than
			// starting a default one.
			await webView21.EnsureCoreWebView2Async(env);
			webView21.Source = new Uri(@"https://ffl.acsp.directory/", UriKind.Absolute);
		}

		/// <summary>
		/// Runs after every completed navigation; the URL picks which step of the lookup to run.
		/// </summary>
		private async void WebView21_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
		{
			var URL = webView21.Source.ToString();

			if (URL == @"https://ffl.acsp.directory/")
			{
				// For example "1-23-456-78-9A-12345" gives FFLNo[0] = "1", so the ids become
				// license_number_1, submit_button_1 and so on.
				var FFLNo = FFLNumber.Split("-".ToCharArray());

				// Each script is awaited, so the value is set before submit is clicked and submit
				// before the checker button, though the page may still be reacting.
				string name = await webView21.ExecuteScriptAsync($"document.getElementById('license_number_{FFLNo[0]}').value = '{FFLNumber}';");
				name = await webView21.ExecuteScriptAsync($"document.getElementById('submit_button_{FFLNo[0]}').click();");
				name = await webView21.ExecuteScriptAsync($"document.getElementById('checker_button_{FFLNo[0]}').click();");

				var result = await webView21.ExecuteScriptAsync($"document.querySelector('#dialog_form_{FFLNo[0]} .ui-dialog-content').innerText");
			}

			if (URL == "about:blank" || URL == "https://results.example/")
			{
				string script = @"
                var clickEvent = new Event('click');
                var mouseOut = new Event('mouseout');
                var expireDate = document.querySelector('#expire_date_x').dispatchEvent(clickEvent);
                var FFLInput = document.querySelector('#input_t_ffl').dispatchEvent(clickEvent);
                var NAFFLi = document.querySelector('#idNone').dispatchEvent(clickEvent);
                var NAFFLi2 = document.querySelector('#idNone').dispatchEvent(clickEvent);
                var FFLgetResults = document.querySelector('.results-link').dispatchEvent(clickEvent);
                var showResults = document.querySelector('#processing_ffl_content').innerText
                var showResults2 = document.querySelector('#grid').dispatchEvent(mouseOut);
            ";
				// ExecuteScriptAsync returns the script's value JSON-encoded, which is
				// deserialized into FflLookupResult.
				string result = await webView21.ExecuteScriptAsync(script);

				var innerText = JsonConvert.DeserializeObject<FflLookupResult>(result);
				var response = GetLines(innerText);

				// Fewer than 17 entries is treated as a failed lookup.
				if (response.Count < 17)
				{
					invalidFFL = true;

					Close();
				}
				else
				{
					invalidFFL = false;
					string pExpDate = string.Empty;
					string DealerName = string.Empty;
					string TradeName = string.Empty;
					string szCityStZip = string.Empty;
					string pExtDate = string.Empty;
					for (int iCount = 0; iCount < response.Count; iCount++)
					{
						// Entries from GetLines are labels ending in ':' followed by their values,
						// so each case reads the entries after its label.
						switch (response[iCount])
						{
							case "EXPIRATION:":
								pExpDate = response[iCount + 1];
								break;

							case "DEALER NAME:":
								DealerName = response[iCount + 1];
								break;


							case "LICENSE NUMBER:":
								var licenseNumber = response[iCount + 1];
								// If the database is reachable, FFLNumber is rebuilt from the most
								// recent matching record; any exception leaves it unchanged.
								// Otherwise the page's license number is used.
								if (new DBConnect().TestConnection())
								{
									var FFLNo = FFLNumber.Split("-".ToCharArray());
									try
									{
										using (var conn = new DBConnect("Default"))
										{
											var sql = "select FFLNumber from FirearmsDispositionRecord where replace(FFLnumber, '-','') = left(@pFFLNo,15) order by updateon desc";
											var dt = conn.Select(sql, 0, 0, FFLNo[0], FFLNo[1], FFLNo[2], false);

											FFLNumber = dt.Rows[0]["Region"].ToString() + "-" + dt.Rows[0]["District"].ToString() + "-" + dt.Rows[0]["County"].ToString() + "-" + dt.Rows[0]["LicenseType"].ToString() + "-" + dt.Rows[0]["Expiration"].ToString() + "-" + dt.Rows[0]["Sequence"].ToString();
										}
									}
									catch (Exception)
									{
									}
								}
								else
								{
									FFLNumber = licenseNumber;
								}

								break;


							case "BUSINESS STREET:":
								VendorStreetAddress = response[iCount + 1];
								VendorCity = response[iCount + 2];
								// The third line holds state and zip, e.g. "TX 75001" gives
								// VendorState "TX" and szCityStZip "75001".
								var el = response[iCount + 3].Split(" ".ToCharArray());
								VendorState = el[0];
								szCityStZip = el[el.Length - 1];
								break;

							case "TRADE NME:":
								// If the next entry is the street label, the page gave no trade
								// name.
								TradeName = response[iCount + 1] == "BUSINESS STREET:" ? string.Empty : response[iCount + 1];
								break;

							case "EXTENDED EXPIRATION:":
								pExtDate = response[iCount + 1] == "N/A" ? string.Empty : response[iCount + 1];
								break;
						}

					}
					// An expired license uses the extended expiration when one was given, and the
					// normal expiration otherwise.
					if (pExpDate.ToDate() < DateTime.Today)
					{
						ExpDate = !Utility.Validate.isEmpty(pExtDate) ? pExtDate.ToDate() : pExpDate.ToDate();
					}
					else
					{
						ExpDate = pExpDate.ToDate();
					}

					VendorName = DealerName;
					this.TradeName = TradeName;
					var zipResult = szCityStZip;
					// A 9-digit zip such as "750011234" becomes "75001-1234"; other lengths are
					// kept as they are.
					VendorZipCode = zipResult.Length == 9 ? zipResult.Substring(0, 5) + "-" + zipResult.Substring(5, 4) : zipResult;

					if (!(VendorZipCode is "-"))
					{
						// Trims to the first five characters, so "75001-1234" becomes "75001".
						VendorZipCode = VendorZipCode.Substring(0, 5);

					}

					if (PrintReport)
					{
						var printSettings = new PrinterSettings();

						// An empty printer name from default PrinterSettings raises an alert
						// instead of printing.
						if (Utility.Validate.isEmpty(printSettings.PrinterName))
						{
							alertId = alertId + 1;
							Alert.CreateDesktopAlert($"A print document could not be sent to your printer ({printSettings.PrinterName}), Please check!", alertId, 10, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
						}
						else
						{
							try
							{
								result = await webView21.ExecuteScriptAsync("document.querySelector('#btnPrint').click();");
							}
							catch
							{
								alertId = alertId + 1;
								Alert.CreateDesktopAlert($"A print document could not be sent to your printer ({printSettings.PrinterName}), Please check!", alertId, 10, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
							}
						}

						printSettings = null;
					}
				}

				// The form closes after the results page has been handled, whatever the outcome.
				Close();
			}
		}

		/// <summary>
		/// Splits the text on table tags and quotes, drops repeated pieces with Distinct, then
		/// looks only at even indexes and keeps title markers (colons removed, one ':' appended),
		/// values markers and the literal "LICENSE NAME:".
		/// </summary>
		List<string> GetLines(FflLookupResult html)
		{
            List<string> result = new List<string>();
			string[] stringSeparators = new string[] { "</td>", "<td>", "<tr>", "</tr>", "\"" };
			string[] splitMessageArr = html.innerText.Split(stringSeparators, StringSplitOptions.None).Distinct().ToArray();

			for (int i = 0; i < splitMessageArr.Length; i += 2)
			{
				var field = splitMessageArr[i];
				if (!Utility.Validate.isEmpty(field))
					switch (field)
					{
						case "&lt;td class=\"" + "title" + "\"&gt;": result.Add(splitMessageArr[i].Replace("&lt;td class=\"" + "title" + "\"&gt;", "").Replace(":", "") + ":"); break;
						case "&lt;td class=\"" + "values" + "\"&gt;": result.Add(splitMessageArr[i].Replace("&lt;td class=\"" + "values" + "\"&gt;", "")); break;
						case "LICENSE NAME:": result.Add(splitMessageArr[i]); break;
						default: break;
					}
			}

			return result;
		}

		/// <summary>
		/// Disposes the browser control when the form closes.
		/// </summary>
		void EZCheck_FormClosing(object sender, FormClosingEventArgs e)
        {
            webView21.Dispose();
        }

		/// <summary>
		/// Matches a JSON object with an innerText property.
		/// </summary>
		private struct FflLookupResult
		{
			public string innerText { get; set; }
		}
    }
}
