/*
 * A dialog form that hosts a web browser and gathers vendor details from the pages it shows. The
 * caller sets FFLNumber, and PrintReport if wanted, before the first page finishes loading. On the
 * start page, the DocumentCompleted handler fills three inputs from parts of FFLNumber and invokes
 * a member on matching elements. When a later page's address has a configured segment, the handler
 * runs two document commands and reads the clipboard text. It parses that text into the public
 * vendor fields, optionally prints the page, and closes the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using DevComponents.DotNetBar;
using TelvoLio.Core;

namespace TelvoLio.ManEzCheck
{
    public class ManEzCheck : OfficeForm
    {
        /// <summary>
        /// Read as input when the start page loads and split into at least three parts. It is
        /// overwritten with the parsed or looked-up number once the result page is handled.
        /// </summary>
        public string FFLNumber;
        /// <summary>
        /// Output fields. They are filled only when the result page parses without an exception;
        /// otherwise they keep their previous values.
        /// </summary>
        public DateTime ExpDate;
        public string VendorName;
        public string TradeName;
        public string VendorStreetAddress;
        public string VendorCity;
        public string VendorState;
        public string VendorZipCode;
        /// <summary>
        /// Checked only after a successful parse, so it must be set before the result page finishes
        /// loading.
        /// </summary>
        public bool PrintReport;
        private IContainer components;
        private WebBrowser ManEzCheckURL;

        /// <summary>
        /// Singleton017 receives FullFFL before Initialize builds the browser. Singleton065 runs
        /// last, after the form and its controls exist.
        /// </summary>
        public ManEzCheck(bool FullFFL)
        {
            Singleton017.Invoke(FullFFL);
            Initialize();
            Singleton065.Invoke(this, ControlFormResolver.Invoke(this));
        }

        private void ManEzCheckURL_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
        }

        private void ManEzCheckURL_DocumentCompleted(
          object sender,
          WebBrowserDocumentCompletedEventArgs e)
        {
            // The handler runs for every completed document. The address is split here once and
            // used by the second branch below.
            string url = ManEzCheckURL.Url.ToString();
            char[] chArray = new char[ConfigValues.GetInt(19616)];
            chArray[ConfigValues.GetInt(19620)] = (char)ConfigValues.GetInt(19624);
            string[] strArray1 = url.Split(chArray);
            // Compares the current address with the same resource string Initialize navigates to,
            // so this branch runs only on the start page.
            if (ManEzCheckURL.Url.ToString() == ResourceStrings.Get(61085))
            {
                string fflNumber = FFLNumber;
                char[] chArray1 = new char[ConfigValues.GetInt(19628)];
                chArray1[ConfigValues.GetInt(19632)] = (char)ConfigValues.GetInt(19636);
                // The three parts are written into the value attribute of three elements found by
                // id. FFLNumber must split into at least as many parts as the highest configured
                // index, or the indexing throws.
                string[] strArray2 = fflNumber.Split(chArray1);
                ManEzCheckURL.Document.GetElementById(ResourceStrings.Get(61160)).SetAttribute(ResourceStrings.Get(61177), strArray2[ConfigValues.GetInt(19640)]);
                ManEzCheckURL.Document.GetElementById(ResourceStrings.Get(61188)).SetAttribute(ResourceStrings.Get(61177), strArray2[ConfigValues.GetInt(19644)]);
                ManEzCheckURL.Document.GetElementById(ResourceStrings.Get(61203)).SetAttribute(ResourceStrings.Get(61177), strArray2[ConfigValues.GetInt(19648)]);
                // Walks the elements with a given tag and invokes a member on each whose attribute
                // passes TextMatcher. The finally block disposes the enumerator the same way a
                // foreach would.
                IEnumerator enumerator = ManEzCheckURL.Document.GetElementsByTagName(ResourceStrings.Get(61218)).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        HtmlElement current = (HtmlElement)enumerator.Current;
                        if (TextMatcher.Call(current.GetAttribute(ResourceStrings.Get(7472)), ResourceStrings.Get(61229)))
                        {
                            current.InvokeMember(ResourceStrings.Get(61242));
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            // Chooses the result page by a single segment of the split address, not by the whole
            // URL. It can therefore match pages whose other segments vary.
            if (strArray1[ConfigValues.GetInt(19652)] == ResourceStrings.Get(61253))
            {
                // Two document commands named by resources run before the clipboard read. The
                // parsing below depends on their having placed the page's text on the clipboard.
                ManEzCheckURL.Document.ExecCommand(ResourceStrings.Get(61352), ConfigValues.GetInt(19656) != 0, null);
                ManEzCheckURL.Document.ExecCommand(ResourceStrings.Get(61371), ConfigValues.GetInt(19660) != 0, null);
                try
                {
                    string str2 = Clipboard.GetText((TextDataFormat)ConfigValues.GetInt(19664));
                    string[] separators = new string[ConfigValues.GetInt(19668)];
                    separators[ConfigValues.GetInt(19672)] = ResourceStrings.Get(1602);
                    separators[ConfigValues.GetInt(19676)] = ResourceStrings.Get(61380);
                    // Splits the clipboard text on two resource separators with configured split
                    // options. Distinct then keeps only the first copy of any repeated line, in
                    // order. Index offsets below therefore count unique entries only.
                    string[] strArray2 = str2.Split(separators, (StringSplitOptions)ConfigValues.GetInt(19680));
                    strArray2 = strArray2.Distinct<string>().ToArray<string>();
                    string strExpirationDate = string.Empty;
                    string strDealerName = string.Empty;
                    string strTradeName = string.Empty;
                    string strZip = string.Empty;
                    string strDate = string.Empty;
                    try
                    {
                        // The index is advanced at the top of each pass, before the label test. A
                        // matched label therefore reads its value at a fixed configured offset
                        // from its own position.
                        int index = ConfigValues.GetInt(19684);
                        foreach (string str3 in strArray2)
                        {
                            index += ConfigValues.GetInt(19692);
                            string label = str3.Trim();
                            if (label == ResourceStrings.Get(61385))
                            {
                                strExpirationDate = strArray2[index].Trim();
                            }
                            else if (label == ResourceStrings.Get(61418))
                            {
                                strDealerName = strArray2[index].Trim();
                            }
                            else if (label == ResourceStrings.Get(61445))
                            {
                                string strNumber = strArray2[index].Trim();
                                // When Singleton104 returns true, the number is rebuilt from a
                                // database row instead of the parsed text. That row is looked up
                                // with the three parts of the current FFLNumber.
                                if (Singleton104.Invoke())
                                {
                                    string currentNumber = FFLNumber;
                                    char[] numberSeparator = new char[ConfigValues.GetInt(19696)];
                                    numberSeparator[ConfigValues.GetInt(19700)] = (char)ConfigValues.GetInt(19704);
                                    string[] fflParts = currentNumber.Split(numberSeparator);
                                    try
                                    {
                                        using (DBConnect connection = new DBConnect(ResourceStrings.Get(1894)))
                                        {
                                            string query = ResourceStrings.Get(61573);
                                            // Any failure in the query or the row access,
                                            // including an empty result table, is swallowed by the
                                            // empty catch. In that case FFLNumber keeps its
                                            // earlier value.
                                            DataTable table = Singleton075.Call(connection, query, ConfigValues.GetInt(19708), ConfigValues.GetInt(19712), fflParts[ConfigValues.GetInt(19716)], fflParts[ConfigValues.GetInt(19720)], fflParts[ConfigValues.GetInt(19724)], ConfigValues.GetInt(19728) != 0);
                                            string[] parts = new string[ConfigValues.GetInt(19732)];
                                            parts[ConfigValues.GetInt(19736)] = table.Rows[ConfigValues.GetInt(19740)][ResourceStrings.Get(62571)].ToString();
                                            parts[ConfigValues.GetInt(19744)] = ResourceStrings.Get(32678);
                                            parts[ConfigValues.GetInt(19748)] = table.Rows[ConfigValues.GetInt(19752)][ResourceStrings.Get(62588)].ToString();
                                            parts[ConfigValues.GetInt(19756)] = ResourceStrings.Get(32678);
                                            parts[ConfigValues.GetInt(19760)] = table.Rows[ConfigValues.GetInt(19764)][ResourceStrings.Get(62605)].ToString();
                                            parts[ConfigValues.GetInt(19768)] = ResourceStrings.Get(32678);
                                            parts[ConfigValues.GetInt(19772)] = table.Rows[ConfigValues.GetInt(19776)][ResourceStrings.Get(62622)].ToString();
                                            parts[ConfigValues.GetInt(19780)] = ResourceStrings.Get(32678);
                                            parts[ConfigValues.GetInt(19784)] = table.Rows[ConfigValues.GetInt(19788)][ResourceStrings.Get(62639)].ToString();
                                            parts[ConfigValues.GetInt(19792)] = ResourceStrings.Get(32678);
                                            parts[ConfigValues.GetInt(19796)] = table.Rows[ConfigValues.GetInt(19800)][ResourceStrings.Get(62660)].ToString();
                                            // Joins six columns of the first row with the same
                                            // resource separator between each pair. The separator
                                            // is also used for the ZIP code below.
                                            FFLNumber = string.Concat(parts);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    FFLNumber = strNumber;
                                }
                            }
                            else if (label == ResourceStrings.Get(61476))
                            {
                                // The trade-name slot may hold the label that starts the address
                                // block when no trade name exists. In that case the trade name is
                                // left empty instead of taking the label text.
                                strTradeName = strArray2[index].Trim() == ResourceStrings.Get(61499) ? string.Empty : strArray2[index].Trim();
                            }
                            else if (label == ResourceStrings.Get(61499))
                            {
                                // The address label is followed by street, city, and a state/ZIP
                                // line at configured offsets. State and ZIP are cut by Substring,
                                // so a line that is too short throws. That exception sends control
                                // to the inner catch.
                                VendorStreetAddress = strArray2[index].Trim();
                                VendorCity = strArray2[index + ConfigValues.GetInt(19804)].Trim();
                                VendorState = strArray2[index + ConfigValues.GetInt(19808)].Substring(ConfigValues.GetInt(19812), ConfigValues.GetInt(19816));
                                strZip = strArray2[index + ConfigValues.GetInt(19820)].Substring(ConfigValues.GetInt(19824));
                            }
                            else if (label == ResourceStrings.Get(61532))
                            {
                                strDate = strArray2[index].Trim();
                            }
                        }
                        // Convert.ToDateTime throws on an empty string, so a missing expiration
                        // label ends in the inner catch's message box. When the comparison with
                        // today falls below the configured threshold, a separately parsed date is
                        // preferred if one was found.
                        if (DateTime.Compare(Convert.ToDateTime(strExpirationDate), DateTime.Today) < ConfigValues.GetInt(19832))
                        {
                            ExpDate = !string.IsNullOrEmpty(strDate) ? Convert.ToDateTime(strDate) : Convert.ToDateTime(strExpirationDate);
                        }
                        else
                        {
                            ExpDate = Convert.ToDateTime(strExpirationDate);
                        }
                        VendorName = strDealerName;
                        TradeName = strTradeName;
                        string input = strZip;
                        // A ZIP of the configured length is split into two substrings joined by
                        // the shared separator. Any other length is stored as parsed.
                        VendorZipCode = input.Length == ConfigValues.GetInt(19836) ? string.Concat(input.Substring(ConfigValues.GetInt(19840), ConfigValues.GetInt(19844)), ResourceStrings.Get(32678), input.Substring(ConfigValues.GetInt(19848), ConfigValues.GetInt(19852))) : input;
                        if (PrintReport)
                        {
                            ManEzCheckURL.Print();
                        }
                    }
                    catch
                    {
                        // The inner catch covers parsing, date conversion, and printing. The outer
                        // catch below covers reading and splitting the clipboard text. Close runs
                        // after either path.
                        MessageBox.Show(ResourceStrings.Get(62677), ResourceStrings.Get(62742), (MessageBoxButtons)ConfigValues.GetInt(19856), (MessageBoxIcon)ConfigValues.GetInt(19860), (MessageBoxDefaultButton)ConfigValues.GetInt(19864));
                    }
                }
                catch
                {
                    MessageBox.Show(ResourceStrings.Get(62793), ResourceStrings.Get(62874), (MessageBoxButtons)ConfigValues.GetInt(19868), (MessageBoxIcon)ConfigValues.GetInt(19872), (MessageBoxDefaultButton)ConfigValues.GetInt(19876));
                }
                Close();
            }
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Initialize()
        {
            ManEzCheckURL = new WebBrowser();
            SuspendLayout();
            ManEzCheckURL.Dock = (DockStyle)ConfigValues.GetInt(19880);
            ManEzCheckURL.Location = new Point(ConfigValues.GetInt(19884), ConfigValues.GetInt(19888));
            ManEzCheckURL.MinimumSize = new Size(ConfigValues.GetInt(19892), ConfigValues.GetInt(19896));
            ManEzCheckURL.Name = ResourceStrings.Get(62919);
            Singleton142.Call(ManEzCheckURL, ConfigValues.GetInt(19900) != 0);
            ManEzCheckURL.Size = new Size(ConfigValues.GetInt(19904), ConfigValues.GetInt(19908));
            ManEzCheckURL.TabIndex = ConfigValues.GetInt(19912);
            // Setting Url starts navigation. The handlers are attached next, before the message
            // loop can deliver the first DocumentCompleted.
            ManEzCheckURL.Url = new Uri(ResourceStrings.Get(61085), (UriKind)ConfigValues.GetInt(19916));
            ManEzCheckURL.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(ManEzCheckURL_DocumentCompleted);
            ManEzCheckURL.Navigated += new WebBrowserNavigatedEventHandler(ManEzCheckURL_Navigated);
            AutoScaleDimensions = new SizeF(ConfigValues.GetFloat(19920), ConfigValues.GetFloat(19924));
            AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ConfigValues.GetInt(19928);
            ClientSize = new Size(ConfigValues.GetInt(19932), ConfigValues.GetInt(19936));
            Controls.Add(ManEzCheckURL);
            FormBorderStyle = (System.Windows.Forms.FormBorderStyle)ConfigValues.GetInt(19940);
            FormFlagSetter0.Invoke(this, ConfigValues.GetInt(19944) != 0);
            FormFlagSetter1.Invoke(this, ConfigValues.GetInt(19948) != 0);
            Name = ResourceStrings.Get(62942);
            SingletonHolder047.Invoke(this, ConfigValues.GetInt(19952) != 0);
            SingletonHolder1363.Invoke(this, ConfigValues.GetInt(19956) != 0);
            StartPosition = (FormStartPosition)ConfigValues.GetInt(19960);
            Text = ResourceStrings.Get(62957);
            // Layout was suspended while the browser and form properties were set. It resumes here
            // with a configured flag for an immediate layout pass.
            ResumeLayout(ConfigValues.GetInt(19964) != 0);
        }
    }
}
