using TelvoLio.License;
using TelvoLio.Mail;
using System;

[assembly: System.Reflection.AssemblyTitle("TelvoLio.QuickBooks")]
[assembly: System.Reflection.AssemblyConfiguration("")]
[assembly: System.Reflection.AssemblyProduct("TelvoLio.QuickBooks")]
[assembly: System.Runtime.InteropServices.ComVisible(false)]
[assembly: System.Reflection.AssemblyFileVersion("1.8.0.3")]
[assembly: System.Reflection.AssemblyVersion("1.8.0.3")]

namespace Singletons
{
  /// <summary>
  /// The constructor ignores its argument and stores nothing.
  /// </summary>
  internal class AssemblyInfoAttribute : Attribute
  {
    public AssemblyInfoAttribute(string str)
    {
    }
  }

  internal sealed class CustomerReportMailer
  {
    private Subscription subscription;
    private string title;
    private string recipient;
    private string carbonCopy;
    private string footer;
    private string header;
    private string startDate;
    private string endDate;
    private int pageNumber;
    private string period;
    private string footnote;
    private string notes;

    public string Title
    {
      get
      {
        return this.title;
      }
      set
      {
        this.title = value;
      }
    }

    public string Recipient
    {
      get
      {
        return this.recipient;
      }
      set
      {
        this.recipient = value;
      }
    }

    public string CarbonCopy
    {
      get
      {
        return this.carbonCopy;
      }
      set
      {
        this.carbonCopy = value;
      }
    }

    public Subscription Subscription
    {
      get
      {
        return this.subscription;
      }
      set
      {
        this.subscription = value;
      }
    }

    public string Footer
    {
      get
      {
        return this.footer;
      }
      set
      {
        this.footer = value;
      }
    }

    public string Header
    {
      get
      {
        return this.header;
      }
      set
      {
        this.header = value;
      }
    }

    public string StartDate
    {
      get
      {
        return this.startDate;
      }
      set
      {
        this.startDate = value;
      }
    }

    public string EndDate
    {
      get
      {
        return this.endDate;
      }
      set
      {
        this.endDate = value;
      }
    }

    public int PageNumber
    {
      get
      {
        return this.pageNumber;
      }
      set
      {
        this.pageNumber = value;
      }
    }

    public string Period
    {
      get
      {
        return this.period;
      }
      set
      {
        this.period = value;
      }
    }

    public string Footnote
    {
      get
      {
        return this.footnote;
      }
      set
      {
        this.footnote = value;
      }
    }

    public string Notes
    {
      get
      {
        return this.notes;
      }
      set
      {
        this.notes = value;
      }
    }

    public Subscription GetSubscription()
    {
      return InstanceHolder0913.Invoke();
    }

    /// <summary>
    /// Builds the report text from a fresh subscription. The empty catch swallows any failure, so
    /// properties set before the failure keep their new values, later ones keep their old ones, and
    /// Title may be only partly built. Subscription is stored, and line 211 runs, either way.
    /// </summary>
    public void BuildReport()
    {
      Subscription subscription = this.GetSubscription();
      try
      {
        this.PageNumber = SlotHolder078.Execute(subscription);
        this.StartDate = InstanceHolder0243.Invoke();
        this.EndDate = InstanceHolder1013.Execute(subscription);
        this.Period = InstanceHolder117.Execute(subscription);
        this.Notes = SingletonHolder1052.Execute(subscription);
        // This first step replaces any earlier Title; each later step appends to the text built so
        // far.
        this.title = SingletonHolder53.Invoke(StringResources.GetString(1605), this.Period, StringResources.GetString(1642));
        this.title = SingletonHolder031.Invoke(this.title, StringResources.GetString(1651), this.Notes, StringResources.GetString(1642));
        // A property cannot be passed by ref, so PageNumber is copied into a local. Changes made
        // through the ref never reach PageNumber.
        int page = this.PageNumber;
        this.title = SingletonHolder031.Invoke(this.title, StringResources.GetString(1688), InstanceHolder0172.Invoke(ref page), StringResources.GetString(1642));
        // Unlike the other steps, this one appends a single fixed piece with no value.
        this.title = InstanceHolder1113.Invoke(this.title, StringResources.GetString(1729));
        this.title = SingletonHolder031.Invoke(this.title, StringResources.GetString(1738), this.StartDate, StringResources.GetString(1642));
        this.title = SingletonHolder031.Invoke(this.title, StringResources.GetString(1767), this.EndDate, StringResources.GetString(1642));
      }
      catch
      {
      }
      this.Subscription = subscription;
      InstanceHolder0202.Execute(subscription);
    }

    /// <summary>
    /// Returns one of two flags from IntConstants: one after a full send, the other when any step
    /// throws. The exception itself is discarded.
    /// </summary>
    public bool SendReport()
    {
      try
      {
        SMTP smtp = SingletonHolder1182.Invoke();
        SlotHolder091.Execute(smtp.message, IntConstants.GetIndex(252) != 0);
        // An empty Recipient is replaced by the default address, and the replacement is written
        // back to the field. Later sends from this instance use it unless Recipient is set again.
        if (SlotHolder013.IsEmpty(this.recipient))
        {
          this.recipient = StringResources.GetString(1804);
        }
        // A copy address is added only when CarbonCopy is non-empty.
        if (!SlotHolder013.IsEmpty(this.carbonCopy))
          InstanceHolder1022.Execute(smtp.message, this.carbonCopy);
        SlotHolder134.Execute(smtp.message, StringResources.GetString(1851));
        InstanceHolder059.Execute(smtp.message, StringResources.GetString(1851));
        SingletonHolder101.Execute(smtp.message, this.recipient);
        InstanceHolder0623.Execute(smtp.message, this.Title);
        SingletonHolder105.Execute(smtp);
        return IntConstants.GetIndex(256) != 0;
      }
      catch
      {
        return IntConstants.GetIndex(260) != 0;
      }
    }

    /// <summary>
    /// Recipient and CarbonCopy are not read here. The subject argument goes into the call that
    /// SendReport feeds with the recipient. The interactive flag and sender name are used only by
    /// the final send call.
    /// </summary>
    public bool SendReportWithOptions(bool interactive, string senderName = "TelvoLio", string subject = "Customer Report")
    {
      try
      {
        // Runs before the SMTP object is created. Any exception here also ends in the failure
        // flag.
        InstanceHolder011.Invoke();
        SMTP smtp = SingletonHolder1182.Invoke();
        SlotHolder091.Execute(smtp.message, IntConstants.GetIndex(264) != 0);
        SlotHolder134.Execute(smtp.message, StringResources.GetString(1851));
        InstanceHolder059.Execute(smtp.message, StringResources.GetString(1851));
        SingletonHolder101.Execute(smtp.message, subject);
        InstanceHolder0623.Execute(smtp.message, this.Title);
        SlotHolder043.Execute(smtp, interactive, senderName);
        return IntConstants.GetIndex(268) != 0;
      }
      catch
      {
        return IntConstants.GetIndex(272) != 0;
      }
    }
  }
}
