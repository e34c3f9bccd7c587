/*
 * Fills a data-entry form from an F4473 report and from records read through DataAccess. It also
 * locates or creates a HelpForm, and it writes into expiryBox based on a topic string. The
 * constructor stores the report, and LoadRecord takes all of its report-derived text from it.
 * LoadRecord first reads NFA_Info and currentStore. It copies report values into text boxes, then
 * copies licenseTextBox into roleComboBox. A second DataAccess lookup fills leosModel, but only
 * when NFA_Info passes its null check. ShowHelp and ApplyHelpTopic work only with the form's
 * controls and resource strings, not with the loaded data.
 */
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Models;
using TelvoLio.WebHelp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
namespace TelvoLio.NFA {
  public partial class NFAForm4Data2020:Office2007Form {
    private long alertCounter;
    public NFA_Info_Model NFA_Info;
    private Leos_Model leosModel;
    /// <summary>
    /// Assigned once in the constructor; LoadRecord reads every report-derived value from it.
    /// </summary>
    private F4473 report;
    private int selectedIndex;
    /// <summary>
    /// Set only in LoadRecord, from a Constants flag, and only when NFA_Info passes the null check
    /// there.
    /// </summary>
    private bool isReadOnly;
    private IContainer components;
    private PanelEx mainPanel;
    private GroupPanel inputGroupPanel;
    private TextBoxX codeTextBox;
    private GroupPanel cardInfoPanel;
    private TelvoLio.Controls.TextBoxBase accountNumberBox;
    private CheckBoxX enableCheckBox;
    private CheckBoxX disableCheckBox;
    private LabelX checksumLabel;
    private LabelX lengthLabel;
    private LabelX dateLabel;
    private TelvoLio.Controls.TextBoxBase expiryBox;
    private TelvoLio.Controls.TextBoxBase holderNameBox;
    private CheckBoxX option1CheckBox;
    private CheckBoxX autoFillCheckBox;
    private LabelX prefixLabel;
    private System.Windows.Forms.Panel cardPanel;
    private StyleManager styleManager;
    private GroupPanel statusGroupPanel;
    private CheckBoxX status1CheckBox;
    private CheckBoxX mastercardTypeCheckBox;
    private CheckBoxX discoverTypeCheckBox;
    private CheckBoxX amexTypeCheckBox;
    private CheckBoxX dinersTypeCheckBox;
    private CheckBoxX status6CheckBox;
    private CheckBoxX status7CheckBox;
    private System.Windows.Forms.Panel footerPanel;
    private TelvoLio.Controls.TextBoxBase addressTextBox;
    private TelvoLio.Controls.TextBoxBase cardNumberBox;
    private LabelX addressLabel;
    private LabelX cityLabel;
    private LabelX stateLabel;
    private TelvoLio.Controls.TextBoxBase stateTextBox;
    private LabelX zipLabel;
    private TelvoLio.Controls.TextBoxBase zipTextBox;
    private LabelX phoneLabel;
    private TelvoLio.Controls.TextBoxBase phoneTextBox;
    private LabelX faxLabel;
    private TelvoLio.Controls.TextBoxBase faxTextBox;
    private LabelX emailLabel;
    private ButtonX browseButton;
    private TelvoLio.Controls.TextBoxBase formattedCardBox;
    private GroupPanel dateGroupPanel;
    private DateTimeInput effectiveDateInput;
    private TelvoLio.Controls.TextBoxBase startDateTextBox;
    private Highlighter validationHighlighter;
    private TelvoLio.Controls.TextBoxBase ownerTextBox;
    private LabelX ownerLabel;
    private TelvoLio.Controls.TextBoxBase licenseTextBox;
    private LabelX licenseLabel;
    private TelvoLio.Controls.TextBoxBase expiryTextBox;
    private LabelX expiryLabel;
    private TelvoLio.Controls.TextBoxBase contactTextBox;
    private LabelX contactLabel;
    private LabelX noteLabel;
    private TelvoLio.Controls.TextBoxBase descriptionTextBox;
    private LabelX descriptionLabel;
    private CheckBoxX active1CheckBox;
    private CheckBoxX active2CheckBox;
    private LabelX reasonLabel;
    private TelvoLio.Controls.TextBoxBase reasonTextBox;
    private LabelX commentLabel;
    private TelvoLio.Controls.TextBoxBase commentTextBox;
    private LabelX recordLabel;
    private GroupPanel responsiblePersonsGroupPanel;
    private DataGridViewX personsGrid;
    private TextBoxX searchTextBox;
    private DataGridViewTextBoxColumn nameColumn;
    private DataGridViewTextBoxColumn roleColumn;
    private DataGridViewTextBoxColumn phoneColumn;
    private GroupPanel responsibleDetailsGroupPanel;
    private TelvoLio.Controls.ComboBoxBase roleComboBox;
    private DataGridViewTextBoxColumn emailColumn;
    private DataGridViewTextBoxColumn addressColumn;
    private DataGridViewTextBoxColumn cityColumn;
    private DataGridViewTextBoxColumn stateColumn;
    private DataGridViewTextBoxColumn zipColumn;
    private DataGridViewTextBoxColumn statusColumn;
    private DataGridViewComboBoxExColumn typeColumn;
    private TelvoLio.Controls.TextBoxBase idTextBox;
    private LabelX idLabel;
    private TelvoLio.Controls.TextBoxBase keyTextBox;
    private LabelX keyLabel;
    private TelvoLio.Controls.TextBoxBase valueTextBox;
    private LabelX valueLabel;
    /// <summary>
    /// Starts as an empty list, so callers can enumerate it before anything is added.
    /// </summary>
    public List<Responsible_Person_Model>responsiblePersons=new List<Responsible_Person_Model>();
    /// <summary>
    /// Created up front so the field is never null before LoadRecord replaces it with the stored
    /// record.
    /// </summary>
    private Store_Model currentStore=new Store_Model();
    private string cardTypeName=ResourceStrings.Get(25262);
    /// <summary>
    /// The report is stored before InitializeComponent, so it is already set when the form's
    /// controls are built.
    /// </summary>
    public NFAForm4Data2020(F4473 f4473) {
      this.report=f4473;
      InitializeComponent();
    }
    private void LoadRecord(object sender,EventArgs e) {
      // Sets roleComboBox from a Constants flag before any data is read; the branches near the end
      // call Marker143 again with other flags.
      Marker143.Invoke(roleComboBox,Constants.Get(7304)!=0);
      // Each DataAccess lives only inside its try block; the finally disposes it even when a read
      // throws.
      DataAccess dataAccess=Marker097.Execute();
      try {
        // NFA_Info is looked up by a value taken from the report, and currentStore comes from the
        // same connection.
        NFA_Info=Marker084.Invoke(dataAccess,Marker024.Invoke(this.report));
        currentStore=SingletonHolder0323.Invoke(dataAccess);
      }
      finally {
        if(dataAccess!=null) {
          ComponentDisposer.Invoke(dataAccess);
        }
      }
      SingletonHolder0632.Invoke(accountNumberBox,Constants.Get(7308)!=0);
      try {
        // Marker105's result is used when SingletonHolder1373 returns false for it; otherwise the
        // report's value is used. Marker105.Execute is called twice, once for the test and once
        // for the text.
        TextSetter.Invoke(startDateTextBox,!SingletonHolder1373.Execute(Marker105.Execute())?Marker105.Execute():SingletonHolder1472.Invoke(this.report));
      }
      catch {
        // Any exception in the choice above falls back to the report's value, so startDateTextBox
        // is filled either way.
        TextSetter.Invoke(startDateTextBox,SingletonHolder1472.Invoke(this.report));
      }
      SingletonHolder081.Invoke(effectiveDateInput,SingletonHolder1352.Execute());
      // The array length and every slot index come from Constants, so the length must cover the
      // highest index or the assignments throw. Report values alternate with resource string 1196,
      // and Marker031 combines the filled array into codeTextBox.
      string[] addressParts=new string[Constants.Get(7312)];
      addressParts[Constants.Get(7316)]=Marker006.Invoke(this.report);
      addressParts[Constants.Get(7320)]=ResourceStrings.Get(1196);
      addressParts[Constants.Get(7324)]=SingletonHolder036.Invoke(this.report);
      addressParts[Constants.Get(7328)]=ResourceStrings.Get(1196);
      addressParts[Constants.Get(7332)]=SingletonHolder1152.Invoke(this.report);
      addressParts[Constants.Get(7336)]=ResourceStrings.Get(1196);
      addressParts[Constants.Get(7340)]=SingletonHolder0423.Invoke(this.report);
      TextSetter.Invoke(codeTextBox,Marker031.Execute(addressParts));
      TextSetter.Invoke(descriptionTextBox,DescriptionReader.Invoke(this.report));
      TextSetter.Invoke(contactTextBox,SingletonHolder0283.Invoke(this.report));
      TextSetter.Invoke(ownerTextBox,OwnerReader.Invoke(this.report));
      TextSetter.Invoke(expiryTextBox,Marker059.Invoke(this.report));
      TextSetter.Invoke(licenseTextBox,LicenseReader.Invoke(this.report));
      // Must follow the licenseTextBox assignment, because roleComboBox receives what
      // SingletonHolder075 reads back from that box.
      SingletonHolder0192.Invoke(roleComboBox,SingletonHolder075.Invoke(licenseTextBox));
      SingletonHolder1183.Invoke(roleComboBox);
      // When SingletonHolder041 returns null for NFA_Info, the reason, comment, id and leos steps
      // are all skipped, and isReadOnly keeps its prior value.
      if(SingletonHolder041.Invoke(NFA_Info)!=null) {
        isReadOnly=Constants.Get(7344)!=0;
        TextSetter.Invoke(reasonTextBox,SingletonHolder1252.Invoke(currentStore));
        TextSetter.Invoke(commentTextBox,Marker139.Invoke(currentStore));
        TextSetter.Invoke(idTextBox,SingletonHolder059.Invoke(NFA_Info));
        // leosId is passed by ref to ValueColorMapper, so the lookup below reads a fresh value
        // from NFA_Info instead of reusing leosId.
        int leosId=SingletonHolder0643.Invoke(NFA_Info);
        if(!SingletonHolder1373.Execute(ValueColorMapper.Execute(ref leosId))) {
          DataAccess leosAccess=Marker097.Execute();
          try {
            leosModel=SingletonHolder1052.Invoke(leosAccess,SingletonHolder0643.Invoke(NFA_Info));
          }
          finally {
            if(leosAccess!=null) {
              ComponentDisposer.Invoke(leosAccess);
            }
          }
          // If a record is found, its value goes into roleComboBox with one flag, and the early
          // return skips the other call. If nothing is found, roleComboBox gets the 7352 flag
          // instead.
          if(leosModel!=null) {
            SingletonHolder038.Invoke(roleComboBox,SingletonHolder108.Invoke(leosModel));
            Marker143.Invoke(roleComboBox,Constants.Get(7348)!=0);
            return;
          }
          Marker143.Invoke(roleComboBox,Constants.Get(7352)!=0);
        }
      }
    }
    private void ShowHelp(object sender,HelpEventArgs hlpevent) {
      // A new form from Marker056 is the fallback; it is replaced only when an open form's text
      // matches resource string 4396.
      HelpForm helpForm=Marker056.Execute();
      IEnumerator openForms=SingletonHolder0993.Invoke(SingletonHolder088.Execute());
      try {
        while(SingletonHolder0133.Invoke(openForms)) {
          Form f=(Form)EnumeratorCurrent.Invoke(openForms);
          if(SingletonHolder007.Execute(SingletonHolder075.Invoke(f),ResourceStrings.Get(4396))) {
            helpForm=f as HelpForm;
            break;
          }
        }
      }
      finally {
        // Disposes the enumerator when it supports IDisposable, as a foreach loop would, even if
        // the search throws.
        IDisposable disposable=openForms as IDisposable;
        if(disposable!=null) {
          ComponentDisposer.Invoke(disposable);
        }
      }
      // The calls below run on whichever form was chosen, in order: set with resource string
      // 24850, activate, set the window state from a Constants value, then three further
      // SingletonHolder calls.
      FormOwnerSetter.Invoke(helpForm,ResourceStrings.Get(24850));
      FormActivator.Invoke(helpForm);
      FormStateSetter.Invoke(helpForm,(FormWindowState)Constants.Get(7356));
      SingletonHolder027.Invoke(helpForm);
      SingletonHolder028.Invoke(helpForm);
      SingletonHolder0083.Invoke(helpForm);
    }
    private void ApplyHelpTopic() {
      // A null topic ends the method without touching expiryBox.
      string topic=SingletonHolder131.Execute();
      if(topic!=null) {
        // The branch runs only when IntParser's result for the topic equals Constants 7360.
        int topicLength=IntParser.Execute(topic);
        if(topicLength==Constants.Get(7360)) {
          // The character at a Constants-given position, minus a Constants offset, selects the
          // case. For example, a difference of 2 leads to one comparison, and expiryBox is set to
          // resource 25010 only when that comparison succeeds.
          char topicType=Marker101.Execute(topic,Constants.Get(7364));
          switch(topicType-Constants.Get(7368)) {
          // Case 1 is the only case that tries two topic strings. The first match wins, and a
          // topic matching neither leaves expiryBox unchanged.
          case 1:
            if(SingletonHolder007.Execute(topic,ResourceStrings.Get(24975))) {
              TextSetter.Invoke(expiryBox,ResourceStrings.Get(25010));
            } else if(SingletonHolder007.Execute(topic,ResourceStrings.Get(24980))) {
              TextSetter.Invoke(expiryBox,ResourceStrings.Get(25016));
            }
            return;
          case 2:
            if(SingletonHolder007.Execute(topic,ResourceStrings.Get(24985))) {
              TextSetter.Invoke(expiryBox,ResourceStrings.Get(25010));
            }
            return;
          case 7:
            if(SingletonHolder007.Execute(topic,ResourceStrings.Get(24990))) {
              TextSetter.Invoke(expiryBox,ResourceStrings.Get(25013));
            }
            return;
          case 8:
            if(SingletonHolder007.Execute(topic,ResourceStrings.Get(24995))) {
              TextSetter.Invoke(expiryBox,ResourceStrings.Get(25016));
            }
            return;
          case 9:
            if(SingletonHolder007.Execute(topic,ResourceStrings.Get(25000))) {
              TextSetter.Invoke(expiryBox,ResourceStrings.Get(25010));
            }
            return;
          case 0:
            if(SingletonHolder007.Execute(topic,ResourceStrings.Get(25005))) {
              TextSetter.Invoke(expiryBox,ResourceStrings.Get(25013));
            }
            return;
          // Any other difference returns without changing expiryBox, like a failed comparison in
          // the cases above.
          default:
            return;
          }
        }
      }
    }
  }
}
