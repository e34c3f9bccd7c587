/*
 * Shows a dialog that takes a street, city, state and zip, loads a lookup page in an embedded
 * browser with those values in its query, and reads the page back to fill the boxes with a
 * returned address. The constructor stores the values, the Load handler copies them into the text
 * boxes and starts navigation, and browser_DocumentCompleted scans the loaded page's element text
 * for a verification marker and an address block, updating the boxes and the caption. The caller
 * reads Accepted, Verified and the Street, City, State and Zip properties once the dialog is done,
 * and only OK writes the edited box values back to those properties.
 */
using DevComponents.DotNetBar;
using Singletons;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Lookups
{
    /// <summary>
    /// Derives from the DotNetBar office form. The two public bool fields and the four string
    /// properties together make up the dialog's result for the caller.
    /// </summary>
    public class AddressLookup : OfficeForm
    {
        private string _Street;
        private string _City;
        private string _State;
        private string _Zip;
        /// <summary>
        /// Set only by browser_DocumentCompleted when the marker word is seen, so the caller can
        /// tell whether the loaded page confirmed the address.
        /// </summary>
        public bool Verified;
        /// <summary>
        /// Assigned only in btnOK_Click. Leaving the dialog any other way keeps it at its default
        /// false.
        /// </summary>
        public bool Accepted;
        /// <summary>
        /// Read during page parsing to choose between keeping the whole zip from the page and
        /// cutting it to a fixed-length prefix.
        /// </summary>
        private bool _FullZip;
        /// <summary>
        /// Released in Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        private PanelEx panelEx;
        private TableLayoutPanel tableLayoutPanel;
        private ButtonX btnCancel;
        private ButtonX btnOk;
        private LabelX lblZip;
        private LabelX lblState;
        private LabelX lblCity;
        private LabelX lblStreet;
        private DevComponents.DotNetBar.Controls.TextBoxX Txtzip;
        private DevComponents.DotNetBar.Controls.TextBoxX Txtstate;
        private WebBrowser browser;
        private DevComponents.DotNetBar.Controls.TextBoxX Txtcity;
        private DevComponents.DotNetBar.Controls.TextBoxX Txtstreet;
        private DBConnect db = new DBConnect(StringTable.ReadInternedString(53955));

        /// <summary>
        /// fullZip defaults to true, so the zip from the page is kept whole unless the caller
        /// passes false.
        /// </summary>
        public AddressLookup(string street, string city, string state, string zip, bool fullZip = true)
        {
            // The backing fields are set before InitializeComponent so the Load handler can copy
            // them into the text boxes.
            SharedHolder141.Invoke(this, street);
            SingletonHolder1165.Invoke(this, city);
            SingletonHolder822.Invoke(this, state);
            SingletonHolder37.Invoke(this, zip);
            InstanceHolder0072.Invoke(this, fullZip);
            this.InitializeComponent();
        }

        /// <summary>
        /// Holds the caller's value until OK replaces it with the street box text. A page result
        /// alone changes only the box, never this property.
        /// </summary>
        public string Street
        {
            get { return this._Street; }
            set { this._Street = value; }
        }

        public string City
        {
            get { return this._City; }
            set { this._City = value; }
        }

        public string State
        {
            get { return this._State; }
            set { this._State = value; }
        }

        public string Zip
        {
            get { return this._Zip; }
            set { this._Zip = value; }
        }

        /// <summary>
        /// Read when a page finishes loading, not when the form loads, so a change made before the
        /// page completes still affects the zip box.
        /// </summary>
        public bool FullZip
        {
            get { return this._FullZip; }

            set { this._FullZip = value; }
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so it runs when the form is first shown. Any page
        /// result therefore arrives only after the boxes already hold the caller's values.
        /// </summary>
        private void AddressLookup_Load(object sender, EventArgs e)
        {
            // The text boxes are filled before the URL is built, because the query reads back from
            // the boxes rather than from the fields.
            InstanceHolder134.Call(this.Txtstreet, _Street);
            InstanceHolder134.Call(this.Txtcity, _City);
            InstanceHolder134.Call(this.Txtstate, _State);
            InstanceHolder134.Call(this.Txtzip, _Zip);
            WebBrowser browser = this.browser;
            // The URL alternates query-key literals with values. All values are escaped, and
            // street and city also have the separator replaced before being placed in the URL.
            string[] urlvars = new string[]
            {
                StringTable.ReadInternedString(114831),
                Marker065.Call(Uri.EscapeDataString(SingletonHolder66.Call(this.Txtstreet)), Uri.EscapeDataString(StringTable.ReadInternedString(36997)), StringTable.ReadInternedString(114985)),
                StringTable.ReadInternedString(114988),
                Marker065.Call(Uri.EscapeDataString(SingletonHolder66.Call(this.Txtcity)), Uri.EscapeDataString(StringTable.ReadInternedString(36997)), StringTable.ReadInternedString(114985)),
                StringTable.ReadInternedString(115001),
                Uri.EscapeDataString(SingletonHolder66.Call(this.Txtstate)),
                StringTable.ReadInternedString(115016),
                Uri.EscapeDataString(SingletonHolder66.Call(this.Txtzip))
            };
            // Navigation is asynchronous, and the results arrive in browser_DocumentCompleted.
            SingletonHolder0385.Call(browser, InstanceHolder034.Invoke(urlvars));
        }

        /// <summary>
        /// Reads the boxes, not the page, so the result is whatever is in the boxes at click time,
        /// whether the scan wrote it or the user typed it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only OK copies the edited box values back to the public properties. Cancel leaves
            // them at the constructor values.
            this.Accepted = (ResourceReader.ReadInt32(28724) != 0);
            this._Street = SingletonHolder66.Call(this.Txtstreet);
            this._City = SingletonHolder66.Call(this.Txtcity);
            this._State = SingletonHolder66.Call(this.Txtstate);
            this._Zip = SingletonHolder66.Call(this.Txtzip);
            // The same final call also ends btnCancel_Click.
            Holder025.Invoke(this);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Makes only the final call, so Accepted and the four fields keep their earlier
            // values.
            Holder025.Invoke(this);
        }

        /// <summary>
        /// Runs after each page load. It collects the text of the matching elements and scans it
        /// for a verification marker and an address block. Any failure leaves the fields as they
        /// were.
        /// </summary>
        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The outer try guards fetching the element collection and building the word list. An
            // exception there also skips the caption update.
            try
            {
                // One entry per matched element, in document order. The word scan below relies on
                // that order.
                List<string> lines = SingletonHolder004.Invoke();
                // Gets the browser's document, the elements matched by one tag literal, and an
                // enumerator over that collection.
                IEnumerator heads = SingletonHolder1.Call(InstanceHolder0943.Call(SingletonHolder40.Call(this.browser), StringTable.ReadInternedString(115027)));
                try
                {
                    while (SingletonHolder0453.Call(heads))
                    {
                        HtmlElement head = (HtmlElement)InstanceHolder084.Call(heads);
                        // Adds the text of each matched element to the list.
                        ListAdder.Call(lines, SingletonHolder0812.Call(head));
                    }
                }
                finally
                {
                    // The enumerator from the element collection may or may not be disposable, so
                    // it is disposed only when it is.
                    IDisposable disposable = heads as IDisposable;
                    if (disposable != null)
                    {
                        SingletonHolder0553.Call(disposable);
                    }
                }
                // The element texts are turned into one flat word array, so a matched word can
                // reach later words by a fixed offset.
                string[] words = SingletonHolder0104.Call(lines);
                // Each word is checked in its own try block. A marker near the end of the list can
                // make words[w + offset] or a split index fall out of range, and that only skips
                // the word instead of ending the whole scan.
                for (int w = ResourceReader.ReadInt32(28728); w < words.Length; w += ResourceReader.ReadInt32(28844))
                {
                    try
                    {
                        // Both tests run on every word, so a single word could set Verified and
                        // also start an address parse.
                        if (SingletonHolder73.Call(SingletonHolder0113.Call(words[w]), StringTable.ReadInternedString(115032)))
                        {
                            // Verified is only assigned when the marker is found. This handler
                            // never clears it, so a value from an earlier page load carries over.
                            this.Verified = ResourceReader.ReadInt32(28732) != 0;
                        }
                        // The second test looks for the word that opens the address block. Later
                        // matches overwrite the boxes again, so the last matching block wins.
                        if (InstanceHolder141.Invoke(SingletonHolder0113.Call(words[w]), StringTable.ReadInternedString(59885)))
                        {
                            // The address block sits at a fixed offset after the matched word.
                            string firstLine = words[w + ResourceReader.ReadInt32(28736)];
                            string[] acom = new string[]
                            {
                                StringTable.ReadInternedString(37403),
                                StringTable.ReadInternedString(115065)
                            };
                            // The street must be element 0 and the city/state/zip line a later
                            // element. A block with too few parts throws and is skipped by the
                            // per-word catch.
                            string[] split0 = InstanceHolder1102.Call(firstLine, acom, (StringSplitOptions)ResourceReader.ReadInt32(28752));
                            // Each split part is passed with its index and a format literal. The
                            // boxes are set only after this loop.
                            for (int i0 = ResourceReader.ReadInt32(28756); i0 < split0.Length; i0 += ResourceReader.ReadInt32(28760))
                            {
                                SingletonHolder0164.Invoke(StringTable.ReadInternedString(115068), i0, split0[i0]);
                            }
                            // The street box takes part 0 and replaces the value that the Load
                            // handler put there.
                            InstanceHolder134.Call(Txtstreet, split0[ResourceReader.ReadInt32(28764)]);
                            // The remainder of the block is expected at this index. If the index
                            // is out of range, the exception goes to the per-word catch, so the
                            // street box keeps its new value while city, state and zip stay as
                            // they were.
                            string secondLine = split0[ResourceReader.ReadInt32(28768)];
                            string[] acom2 = new string[]
                            {
                                StringTable.ReadInternedString(36997)
                            };
                            // The city/state/zip line is split on the same separator literal that
                            // the Load handler replaced in street and city. The token count then
                            // selects one of the two branches below.
                            string[] split = InstanceHolder1102.Call(secondLine, acom2, (StringSplitOptions)ResourceReader.ReadInt32(28780));
                            // This branch handles a second line with the shorter token count,
                            // where the city is a single token.
                            if (split.Length == ResourceReader.ReadInt32(28784))
                            {
                                // City and state come from fixed token positions. If the count
                                // matches neither branch, the three boxes are left unchanged.
                                InstanceHolder134.Call(this.Txtcity, split[ResourceReader.ReadInt32(28788)]);
                                InstanceHolder134.Call(this.Txtstate, split[ResourceReader.ReadInt32(28792)]);
                                // When FullZip is false, the zip is cut to a fixed-length prefix.
                                // A zip shorter than that prefix throws and leaves the zip box
                                // unchanged.
                                InstanceHolder134.Call(this.Txtzip, this.FullZip ? split[ResourceReader.ReadInt32(28808)] : InstanceHolder0533.Call(split[ResourceReader.ReadInt32(28796)], ResourceReader.ReadInt32(28800), ResourceReader.ReadInt32(28804)));
                            }
                            // This branch handles the longer token count. The first two tokens are
                            // joined with the separator to form a two-word city, so the state and
                            // zip indexes shift.
                            if (split.Length == ResourceReader.ReadInt32(28812))
                            {
                                // The two city tokens are joined with the separator literal, so a
                                // two-word city goes into the box as a single value.
                                InstanceHolder134.Call(this.Txtcity, SingletonHolder1307.Invoke(split[ResourceReader.ReadInt32(28816)], StringTable.ReadInternedString(36997), split[ResourceReader.ReadInt32(28820)]));
                                InstanceHolder134.Call(this.Txtstate, split[ResourceReader.ReadInt32(28824)]);
                                // The zip goes through the same full-or-prefix choice as the
                                // shorter branch, but uses the shifted token index.
                                InstanceHolder134.Call(this.Txtzip, this.FullZip ? split[ResourceReader.ReadInt32(28840)] : InstanceHolder0533.Call(split[ResourceReader.ReadInt32(28828)], ResourceReader.ReadInt32(28832), ResourceReader.ReadInt32(28836)));
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // The form caption reports the result of the last scan.
                string key = this.Verified ? StringTable.ReadInternedString(115140) : StringTable.ReadInternedString(115111);
                // The caption combines a format literal with one of two literals chosen by
                // Verified. Because Verified carries over between loads, a later page without the
                // marker can still show the verified text.
                InstanceHolder134.Call(this, InstanceHolder0222.Invoke(StringTable.ReadInternedString(115161), key));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The child controls are disposed
            // through base.Dispose as part of the form's control tree.
            if (disposing && this.components != null)
            {
                SingletonHolder0553.Call(this.components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: a docked panel holding the layout table and the browser, with
        /// the labels, boxes and both buttons placed in table cells. It then hooks up the Click,
        /// DocumentCompleted and Load handlers. These hookups are the only link between the
        /// controls and the handlers above, so renaming a handler means changing its hookup here
        /// too. The layout calls at the start and end bracket the setup so that sizes and cell
        /// positions are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = SingletonHolder0584.Invoke(SingletonHolder132.Invoke(typeof(AddressLookup).TypeHandle));
            this.panelEx = Marker016.Invoke();
            this.tableLayoutPanel = Holder001.Invoke();
            this.Txtcity = TextBoxFactory.Invoke();
            this.Txtstreet = TextBoxFactory.Invoke();
            this.btnOk = ButtonFactory.Invoke();
            this.btnCancel = ButtonFactory.Invoke();
            this.lblZip = SingletonHolder18.Invoke();
            this.lblState = SingletonHolder18.Invoke();
            this.lblCity = SingletonHolder18.Invoke();
            this.lblStreet = SingletonHolder18.Invoke();
            this.Txtzip = TextBoxFactory.Invoke();
            this.Txtstate = TextBoxFactory.Invoke();
            this.browser = SelfTypedHolder048.Invoke();
            Holder043.Call(this.panelEx);
            Holder043.Call(this.tableLayoutPanel);
            Holder043.Invoke(this);
            PanelColorSetter.Call(this.panelEx, Holder039.Invoke());
            InstanceHolder0082.Call(this.panelEx, (eDotNetBarStyle)ResourceReader.ReadInt32(28848));
            Holder123.Call(Holder069.Call(this.panelEx), this.tableLayoutPanel);
            Holder123.Call(Holder069.Call(this.panelEx), this.browser);
            Marker006.Call(this.panelEx, Color.Empty);
            SingletonHolder352.Call(this.panelEx, (DockStyle)ResourceReader.ReadInt32(28852));
            InstanceHolder0062.Call(this.panelEx, new Point(ResourceReader.ReadInt32(28856), ResourceReader.ReadInt32(28860)));
            SingletonHolder1396.Call(this.panelEx, StringTable.ReadInternedString(52865));
            SingletonHolder1183.Call(this.panelEx, new Size(ResourceReader.ReadInt32(28864), ResourceReader.ReadInt32(28868)));
            SingletonHolder0845.Call(SingletonHolder125.Call(this.panelEx), (StringAlignment)ResourceReader.ReadInt32(28872));
            Holder053.Call(InstanceHolder05.Call(SingletonHolder125.Call(this.panelEx)), (eColorSchemePart)ResourceReader.ReadInt32(28876));
            Holder053.Call(StyleColorGetter.Call(SingletonHolder125.Call(this.panelEx)), (eColorSchemePart)ResourceReader.ReadInt32(28880));
            SingletonHolder0604.Call(SingletonHolder125.Call(this.panelEx), (eBorderType)ResourceReader.ReadInt32(28884));
            Holder053.Call(SingletonHolder0705.Call(SingletonHolder125.Call(this.panelEx)), (eColorSchemePart)ResourceReader.ReadInt32(28888));
            Holder053.Call(SingletonHolder1027.Call(SingletonHolder125.Call(this.panelEx)), (eColorSchemePart)ResourceReader.ReadInt32(28892));
            SelfTypedHolder065.Call(SingletonHolder125.Call(this.panelEx), ResourceReader.ReadInt32(28896));
            InstanceHolder0053.Call(this.panelEx, ResourceReader.ReadInt32(28900));
            SlotHolder139.Call(tableLayoutPanel, ResourceReader.ReadInt32(28904));
            SelfTypedHolder117.Call(InstanceHolder005.Call(this.tableLayoutPanel), SingletonHolder0152.Invoke((SizeType)ResourceReader.ReadInt32(28908), ResourceReader.ReadSingle(28912)));
            SelfTypedHolder117.Call(InstanceHolder005.Call(this.tableLayoutPanel), SingletonHolder0152.Invoke((SizeType)ResourceReader.ReadInt32(28916), ResourceReader.ReadSingle(28920)));
            SlotHolder083.Call(SingletonHolder0634.Call(this.tableLayoutPanel), this.Txtcity, ResourceReader.ReadInt32(28924), ResourceReader.ReadInt32(28928));
            SlotHolder083.Call(SingletonHolder0634.Call(this.tableLayoutPanel), this.Txtstreet, ResourceReader.ReadInt32(28932), ResourceReader.ReadInt32(28936));
            SlotHolder083.Call(SingletonHolder0634.Call(this.tableLayoutPanel), this.btnOk, ResourceReader.ReadInt32(28940), ResourceReader.ReadInt32(28944));
            SlotHolder083.Call(SingletonHolder0634.Call(this.tableLayoutPanel), this.btnCancel, ResourceReader.ReadInt32(28948), ResourceReader.ReadInt32(28952));
            SlotHolder083.Call(SingletonHolder0634.Call(this.tableLayoutPanel), this.lblZip, ResourceReader.ReadInt32(28956), ResourceReader.ReadInt32(28960));
            SlotHolder083.Call(SingletonHolder0634.Call(this.tableLayoutPanel), this.lblState, ResourceReader.ReadInt32(28964), ResourceReader.ReadInt32(28968));
            SlotHolder083.Call(SingletonHolder0634.Call(this.tableLayoutPanel), this.lblCity, ResourceReader.ReadInt32(28972), ResourceReader.ReadInt32(28976));
            SlotHolder083.Call(SingletonHolder0634.Call(this.tableLayoutPanel), this.lblStreet, ResourceReader.ReadInt32(28980), ResourceReader.ReadInt32(28984));
            SlotHolder083.Call(SingletonHolder0634.Call(this.tableLayoutPanel), this.Txtzip, ResourceReader.ReadInt32(28988), ResourceReader.ReadInt32(28992));
            SlotHolder083.Call(SingletonHolder0634.Call(this.tableLayoutPanel), this.Txtstate, ResourceReader.ReadInt32(28996), ResourceReader.ReadInt32(29000));
            SingletonHolder352.Call(this.tableLayoutPanel, (DockStyle)ResourceReader.ReadInt32(29004));
            InstanceHolder0062.Call(this.tableLayoutPanel, new Point(ResourceReader.ReadInt32(29008), ResourceReader.ReadInt32(29012)));
            SingletonHolder1396.Call(this.tableLayoutPanel, StringTable.ReadInternedString(52882));
            InstanceHolder1392.Call(this.tableLayoutPanel, ResourceReader.ReadInt32(29016));
            SingletonHolder0945.Call(InstanceHolder086.Call(this.tableLayoutPanel), Holder012.Invoke((SizeType)ResourceReader.ReadInt32(29020), ResourceReader.ReadSingle(29024)));
            SingletonHolder0945.Call(InstanceHolder086.Call(this.tableLayoutPanel), Holder012.Invoke((SizeType)ResourceReader.ReadInt32(29028), ResourceReader.ReadSingle(29032)));
            SingletonHolder0945.Call(InstanceHolder086.Call(this.tableLayoutPanel), Holder012.Invoke((SizeType)ResourceReader.ReadInt32(29036), ResourceReader.ReadSingle(29040)));
            SingletonHolder0945.Call(InstanceHolder086.Call(this.tableLayoutPanel), Holder012.Invoke((SizeType)ResourceReader.ReadInt32(29044), ResourceReader.ReadSingle(29048)));
            SingletonHolder0945.Call(InstanceHolder086.Call(this.tableLayoutPanel), Holder012.Invoke((SizeType)ResourceReader.ReadInt32(29052), ResourceReader.ReadSingle(29056)));
            SingletonHolder0945.Call(InstanceHolder086.Call(this.tableLayoutPanel), Holder012.Invoke((SizeType)ResourceReader.ReadInt32(29060), ResourceReader.ReadSingle(29064)));
            SingletonHolder1183.Call(this.tableLayoutPanel, new Size(ResourceReader.ReadInt32(29068), ResourceReader.ReadInt32(29072)));
            InstanceHolder0053.Call(this.tableLayoutPanel, ResourceReader.ReadInt32(29076));
            SingletonHolder0934.Call(this.Txtcity, SingletonHolder133.Invoke());
            SlotHolder128.Call(SingletonHolder1185.Call(this.Txtcity), StringTable.ReadInternedString(55820));
            Marker039.Call(SingletonHolder1185.Call(this.Txtcity), (eCornerType)ResourceReader.ReadInt32(29080));
            InstanceHolder0303.Call(SingletonHolder1134.Call(this.Txtcity), "");
            InstanceHolder0303.Call(SingletonHolder0662.Call(this.Txtcity), "");
            SingletonHolder352.Call(this.Txtcity, (DockStyle)ResourceReader.ReadInt32(29084));
            InstanceHolder0062.Call(this.Txtcity, new Point(ResourceReader.ReadInt32(29088), ResourceReader.ReadInt32(29092)));
            SingletonHolder1396.Call(this.Txtcity, StringTable.ReadInternedString(115192));
            SingletonHolder1054.Call(this.Txtcity, ResourceReader.ReadInt32(29096) != 0);
            SingletonHolder0804.Call(this.Txtcity, ResourceReader.ReadInt32(29100) != 0);
            SingletonHolder1183.Call(this.Txtcity, new Size(ResourceReader.ReadInt32(29104), ResourceReader.ReadInt32(29108)));
            InstanceHolder0053.Call(this.Txtcity, ResourceReader.ReadInt32(29112));
            SingletonHolder0934.Call(this.Txtstreet, SingletonHolder133.Invoke());
            SlotHolder128.Call(SingletonHolder1185.Call(this.Txtstreet), StringTable.ReadInternedString(55820));
            Marker039.Call(SingletonHolder1185.Call(this.Txtstreet), (eCornerType)ResourceReader.ReadInt32(29116));
            InstanceHolder0303.Call(SingletonHolder1134.Call(this.Txtstreet), "");
            InstanceHolder0303.Call(SingletonHolder0662.Call(this.Txtstreet), "");
            SingletonHolder352.Call(this.Txtstreet, (DockStyle)ResourceReader.ReadInt32(29120));
            InstanceHolder0062.Call(this.Txtstreet, new Point(ResourceReader.ReadInt32(29124), ResourceReader.ReadInt32(29128)));
            SingletonHolder1396.Call(this.Txtstreet, StringTable.ReadInternedString(115215));
            SingletonHolder1054.Call(this.Txtstreet, ResourceReader.ReadInt32(29132) != 0);
            SingletonHolder0804.Call(this.Txtstreet, ResourceReader.ReadInt32(29136) != 0);
            SingletonHolder1183.Call(this.Txtstreet, new Size(ResourceReader.ReadInt32(29140), ResourceReader.ReadInt32(29144)));
            InstanceHolder0053.Call(this.Txtstreet, ResourceReader.ReadInt32(29148));
            SingletonHolder071.Call(this.btnOk, (AccessibleRole)ResourceReader.ReadInt32(29152));
            Holder100.Call(this.btnOk, (eButtonColor)ResourceReader.ReadInt32(29156));
            SingletonHolder352.Call(this.btnOk, (DockStyle)ResourceReader.ReadInt32(29160));
            InstanceHolder0062.Call(this.btnOk, new Point(ResourceReader.ReadInt32(29164), ResourceReader.ReadInt32(29168)));
            SingletonHolder1396.Call(this.btnOk, StringTable.ReadInternedString(82532));
            SingletonHolder1183.Call(this.btnOk, new Size(ResourceReader.ReadInt32(29172), ResourceReader.ReadInt32(29176)));
            Holder076.Call(this.btnOk, (eDotNetBarStyle)ResourceReader.ReadInt32(29180));
            InstanceHolder0053.Call(this.btnOk, ResourceReader.ReadInt32(29184));
            InstanceHolder134.Call(this.btnOk, StringTable.ReadInternedString(82557));
            SingletonHolder622.Call(this.btnOk, new EventHandler(this.btnOK_Click));
            SingletonHolder071.Call(this.btnCancel, (AccessibleRole)ResourceReader.ReadInt32(29188));
            Holder100.Call(this.btnCancel, (eButtonColor)ResourceReader.ReadInt32(29192));
            SingletonHolder352.Call(this.btnCancel, (DockStyle)ResourceReader.ReadInt32(29196));
            InstanceHolder0062.Call(this.btnCancel, new Point(ResourceReader.ReadInt32(29200), ResourceReader.ReadInt32(29204)));
            SingletonHolder1396.Call(this.btnCancel, StringTable.ReadInternedString(115242));
            SingletonHolder1183.Call(this.btnCancel, new Size(ResourceReader.ReadInt32(29208), ResourceReader.ReadInt32(29212)));
            Holder076.Call(this.btnCancel, (eDotNetBarStyle)ResourceReader.ReadInt32(29216));
            InstanceHolder0053.Call(this.btnCancel, ResourceReader.ReadInt32(29220));
            InstanceHolder134.Call(this.btnCancel, StringTable.ReadInternedString(115267));
            SingletonHolder622.Call(this.btnCancel, new EventHandler(this.btnCancel_Click));
            SingletonHolder1194.Call(this.lblZip, ResourceReader.ReadInt32(29224) != 0);
            Marker039.Call(SingletonHolder1162.Call(this.lblZip), (eCornerType)ResourceReader.ReadInt32(29228));
            SingletonHolder352.Call(this.lblZip, (DockStyle)ResourceReader.ReadInt32(29232));
            InstanceHolder0062.Call(this.lblZip, new Point(ResourceReader.ReadInt32(29236), ResourceReader.ReadInt32(29240)));
            SingletonHolder1396.Call(this.lblZip, StringTable.ReadInternedString(52958));
            SingletonHolder1183.Call(this.lblZip, new Size(ResourceReader.ReadInt32(29244), ResourceReader.ReadInt32(29248)));
            InstanceHolder0053.Call(this.lblZip, ResourceReader.ReadInt32(29252));
            InstanceHolder134.Call(this.lblZip, StringTable.ReadInternedString(115282));
            SingletonHolder1194.Call(this.lblState, ResourceReader.ReadInt32(29256) != 0);
            Marker039.Call(SingletonHolder1162.Call(this.lblState), (eCornerType)ResourceReader.ReadInt32(29260));
            SingletonHolder352.Call(this.lblState, (DockStyle)ResourceReader.ReadInt32(29264));
            InstanceHolder0062.Call(this.lblState, new Point(ResourceReader.ReadInt32(29268), ResourceReader.ReadInt32(29272)));
            SingletonHolder1396.Call(this.lblState, StringTable.ReadInternedString(69827));
            SingletonHolder1183.Call(this.lblState, new Size(ResourceReader.ReadInt32(29276), ResourceReader.ReadInt32(29280)));
            InstanceHolder0053.Call(this.lblState, ResourceReader.ReadInt32(29284));
            InstanceHolder134.Call(this.lblState, StringTable.ReadInternedString(56811));
            SingletonHolder1194.Call(this.lblCity, ResourceReader.ReadInt32(29288) != 0);
            Marker039.Call(SingletonHolder1162.Call(this.lblCity), (eCornerType)ResourceReader.ReadInt32(29292));
            SingletonHolder352.Call(this.lblCity, (DockStyle)ResourceReader.ReadInt32(29296));
            InstanceHolder0062.Call(this.lblCity, new Point(ResourceReader.ReadInt32(29300), ResourceReader.ReadInt32(29304)));
            SingletonHolder1396.Call(this.lblCity, StringTable.ReadInternedString(69912));
            SingletonHolder1183.Call(this.lblCity, new Size(ResourceReader.ReadInt32(29308), ResourceReader.ReadInt32(29312)));
            InstanceHolder0053.Call(this.lblCity, ResourceReader.ReadInt32(29316));
            InstanceHolder134.Call(this.lblCity, StringTable.ReadInternedString(56781));
            SingletonHolder1194.Call(this.lblStreet, ResourceReader.ReadInt32(29320) != 0);
            Marker039.Call(SingletonHolder1162.Call(this.lblStreet), (eCornerType)ResourceReader.ReadInt32(29324));
            SingletonHolder352.Call(this.lblStreet, (DockStyle)ResourceReader.ReadInt32(29328));
            InstanceHolder0062.Call(this.lblStreet, new Point(ResourceReader.ReadInt32(29332), ResourceReader.ReadInt32(29336)));
            SingletonHolder1396.Call(this.lblStreet, StringTable.ReadInternedString(70001));
            SingletonHolder1183.Call(this.lblStreet, new Size(ResourceReader.ReadInt32(29340), ResourceReader.ReadInt32(29344)));
            InstanceHolder0053.Call(this.lblStreet, ResourceReader.ReadInt32(29348));
            InstanceHolder134.Call(this.lblStreet, StringTable.ReadInternedString(56755));
            SingletonHolder0934.Call(this.Txtzip, SingletonHolder133.Invoke());
            SlotHolder128.Call(SingletonHolder1185.Call(this.Txtzip), StringTable.ReadInternedString(55820));
            Marker039.Call(SingletonHolder1185.Call(this.Txtzip), (eCornerType)ResourceReader.ReadInt32(29352));
            InstanceHolder0303.Call(SingletonHolder1134.Call(this.Txtzip), "");
            InstanceHolder0303.Call(SingletonHolder0662.Call(this.Txtzip), "");
            SingletonHolder352.Call(this.Txtzip, (DockStyle)ResourceReader.ReadInt32(29356));
            InstanceHolder0062.Call(this.Txtzip, new Point(ResourceReader.ReadInt32(29360), ResourceReader.ReadInt32(29364)));
            SingletonHolder1396.Call(this.Txtzip, StringTable.ReadInternedString(55847));
            SingletonHolder1054.Call(this.Txtzip, ResourceReader.ReadInt32(29368) != 0);
            SingletonHolder0804.Call(this.Txtzip, ResourceReader.ReadInt32(29372) != 0);
            SingletonHolder1183.Call(this.Txtzip, new Size(ResourceReader.ReadInt32(29376), ResourceReader.ReadInt32(29380)));
            InstanceHolder0053.Call(this.Txtzip, ResourceReader.ReadInt32(29384));
            SingletonHolder0934.Call(this.Txtstate, SingletonHolder133.Invoke());
            SlotHolder128.Call(SingletonHolder1185.Call(this.Txtstate), StringTable.ReadInternedString(55820));
            Marker039.Call(SingletonHolder1185.Call(this.Txtstate), (eCornerType)ResourceReader.ReadInt32(29388));
            InstanceHolder0303.Call(SingletonHolder1134.Call(this.Txtstate), "");
            InstanceHolder0303.Call(SingletonHolder0662.Call(this.Txtstate), "");
            SingletonHolder352.Call(this.Txtstate, (DockStyle)ResourceReader.ReadInt32(29392));
            InstanceHolder0062.Call(this.Txtstate, new Point(ResourceReader.ReadInt32(29396), ResourceReader.ReadInt32(29400)));
            SingletonHolder1396.Call(this.Txtstate, StringTable.ReadInternedString(115297));
            SingletonHolder1054.Call(this.Txtstate, ResourceReader.ReadInt32(29404) != 0);
            SingletonHolder0804.Call(this.Txtstate, ResourceReader.ReadInt32(29408) != 0);
            SingletonHolder1183.Call(this.Txtstate, new Size(ResourceReader.ReadInt32(29412), ResourceReader.ReadInt32(29416)));
            InstanceHolder0053.Call(this.Txtstate, ResourceReader.ReadInt32(29420));
            InstanceHolder0062.Call(this.browser, new Point(ResourceReader.ReadInt32(29424), ResourceReader.ReadInt32(29428)));
            SingletonHolder137.Call(this.browser, new Size(ResourceReader.ReadInt32(29432), ResourceReader.ReadInt32(29436)));
            SingletonHolder1396.Call(this.browser, StringTable.ReadInternedString(52482));
            SingletonHolder1186.Call(this.browser, ResourceReader.ReadInt32(29440) != 0);
            SingletonHolder1183.Call(this.browser, new Size(ResourceReader.ReadInt32(29444), ResourceReader.ReadInt32(29448)));
            InstanceHolder0053.Call(this.browser, ResourceReader.ReadInt32(29452));
            InstanceHolder1282.Call(this.browser, ResourceReader.ReadInt32(29456) != 0);
            InstanceHolder067.Call(this.browser, new WebBrowserDocumentCompletedEventHandler(this.browser_DocumentCompleted));
            SharedHolder136.Invoke(this, new Size(ResourceReader.ReadInt32(29460), ResourceReader.ReadInt32(29464)));
            Holder123.Call(Holder069.Invoke(this), this.panelEx);
            IconSetter.Invoke(this, (Icon)InstanceHolder0993.Call(resources, StringTable.ReadInternedString(52645)));
            SingletonHolder1195.Invoke(this, ResourceReader.ReadInt32(29468) != 0);
            SingletonHolder81.Invoke(this, ResourceReader.ReadInt32(29472) != 0);
            SingletonHolder1396.Invoke(this, StringTable.ReadInternedString(115322));
            SingletonHolder0055.Invoke(this, ResourceReader.ReadInt32(29476) != 0);
            SlotHolder019.Invoke(this, (FormStartPosition)ResourceReader.ReadInt32(29480));
            InstanceHolder134.Call(this, StringTable.ReadInternedString(115349));
            SingletonHolder0912.Invoke(this, new EventHandler(this.AddressLookup_Load));
            Marker123.Call(this.panelEx, ResourceReader.ReadInt32(29484) != 0);
            Marker123.Call(this.tableLayoutPanel, ResourceReader.ReadInt32(29488) != 0);
            InstanceHolder029.Call(this.tableLayoutPanel);
            Marker123.Invoke(this, ResourceReader.ReadInt32(29492) != 0);
        }
    }
}
