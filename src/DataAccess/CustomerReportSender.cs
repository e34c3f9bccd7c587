/*
 * Collects subscription details into a mail body and sends it. RefreshLicense fills UserCount,
 * LicenseKey, ProductCode, ExpiryText and Edition from one Subscription, rebuilds body from them
 * and stores the Subscription. SendReport then puts Body into a new SMTP message, so calling it
 * without RefreshLicense first sends whatever Body was last set. Both SendReport overloads report
 * their outcome through ConfigValues settings rather than anything the send returns.
 */
using TelvoLio.Mail;
using TelvoLio.License;

namespace DataAccess {
internal   sealed class CustomerReportSender {
string body;
string fromAddress;
string ccAddress;
TelvoLio.License.Subscription subscription;
string signature;
string contactName;
string licenseKey;
string productCode;
int userCount;
string expiryText;
string planName;
string edition;

public   CustomerReportSender() {
}

public   string Body{
get{return body;}
set{body = value;}
}

public   string FromAddress{
get{return fromAddress;}
set{fromAddress = value;}
}

public   string CcAddress{
get{return ccAddress;}
set{ccAddress = value;}
}

public   Subscription Subscription{
get{return subscription;}
set{subscription = value;}
}

public   string Signature{
get{return signature;}
set{signature = value;}
}

public   string ContactName{
get{return contactName;}
set{contactName = value;}
}

public   string LicenseKey{
get{return licenseKey;}
set{licenseKey = value;}
}

public   string ProductCode{
get{return productCode;}
set{productCode = value;}
}

public   int UserCount{
get{return userCount;}
set{userCount = value;}
}

public   string ExpiryText{
get{return expiryText;}
set{expiryText = value;}
}

public   string PlanName{
get{return planName;}
set{planName = value;}}

public   string Edition{
get{return edition;}
set{edition = value;}
}

public   Subscription GetSubscription(  ) { 
return InstanceHolder121.Invoke(  );
}

public   void RefreshLicense() {
Subscription aAccount = GetSubscription();
try {
UserCount = ProductLookup.Apply(aAccount);

LicenseKey = InstanceHolder077.Invoke(  );

ProductCode = UserCountProvider.Apply(aAccount);

ExpiryText = SingletonHolder0142.Apply(aAccount);

Edition = Singleton097.Apply(aAccount);

// Starts body afresh from ExpiryText, dropping any earlier text; each later call passes the
// running body with a label, a value and the same closing string.
body = InstanceHolder144.Invoke(ResourceStrings.Get(1605), ExpiryText, ResourceStrings.Get(1642));
body = SingletonHolder001.Invoke(body, ResourceStrings.Get(1651), Edition, ResourceStrings.Get(1642));
int count = UserCount;
// A property cannot be passed by ref, so UserCount is copied into a local first.
body = SingletonHolder001.Invoke(body, ResourceStrings.Get(1688), ByRefBox.Invoke(ref count), ResourceStrings.Get(1642));

body = TextFormatter.Invoke(body, ResourceStrings.Get(1729));
body = SingletonHolder001.Invoke(body, ResourceStrings.Get(1738), LicenseKey, ResourceStrings.Get(1642));
body = SingletonHolder001.Invoke(body, ResourceStrings.Get(1767), ProductCode, ResourceStrings.Get(1642));
}
catch { 
}
// Reached even when a step above threw, because the catch swallows the exception; fields set
// before the failure keep their new values.
Subscription = aAccount;
SingletonHolder1073.Apply(aAccount);


}

public   bool SendReport(  ) { 
try {
SMTP s = SmtpSessionFactory.Invoke(  );
InstanceHolder055.Apply(s.message, ConfigValues.Value(252) != 0);


// The default sender is written back into the field, so it stays for later calls; this value is
// also what SubjectSetter receives below.
if(StringChecker.Invoke(fromAddress)) 
{fromAddress = ResourceStrings.Get(1804);}
if(!StringChecker.Invoke(ccAddress)) 
{SingletonHolder0363.Apply(s.message, ccAddress);}

SingletonHolder084.Apply(s.message, ResourceStrings.Get(1851));
BccRecipients.Apply(s.message, ResourceStrings.Get(1851));
SubjectSetter.Apply(s.message, fromAddress);
SharedHolder28.Apply(s.message, Body);
MailSender.Apply(s);
return ConfigValues.Value(256) != 0;
}
catch {
return ConfigValues.Value(260) != 0;
}
}

/// <summary>
/// Unlike the other overload, it ignores fromAddress and ccAddress, uses the subject argument, and
/// sends through SingletonHolder0873 with attach and senderName instead of MailSender.
/// </summary>
public   bool SendReport( bool attach, string senderName= "TelvoLio", string subject="Customer Report") { 
try {
SingletonHolder0173.Invoke();
SMTP s = SmtpSessionFactory.Invoke(  );
InstanceHolder055.Apply(s.message, ConfigValues.Value(264) != 0);

SingletonHolder084.Apply(s.message, ResourceStrings.Get(1851));
BccRecipients.Apply(s.message, ResourceStrings.Get(1851));
SubjectSetter.Apply(s.message, subject);
SharedHolder28.Apply(s.message, Body);
SingletonHolder0873.Apply(s,attach,senderName);
return ConfigValues.Value(268) != 0;
}
catch {
return ConfigValues.Value(272) != 0;
}
}
}
}
