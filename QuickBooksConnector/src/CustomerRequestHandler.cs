/*
 * Turns flat named inputs into customer add and update requests, and turns the customer data that
 * comes back into named outputs. On the request side, FillCustomerRequest copies scalar fields and
 * calls ApplyContactInfo. ApplyContacts, ApplyAdditionalNotes, ApplyShipToAddresses and
 * ApplyCustomFields handle the repeating parts; in update mode they read the aggregates already
 * held by the same AddMessageBuilder and merge the caller's ADD, UPDATE and DELETE lines into
 * them. GetQbxmlMode() chooses the path, with 0 for add and 1 for update. On the response side,
 * ProcessCustomerRows logs the response, then either sets one kind of repeating item or writes the
 * customer fields together with ship-to, note, contact and additional contact output.
 * ContactRecord carries one contact between its stored XML, the caller's indexed inputs and the
 * rebuilt XML.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
namespace QuickBooksConnector
{
internal class CustomerRequestHandler : QbXmlBuilder
{
 #region Base Class Member Overrides
 /// <summary>
 /// Builds the input field spec as one concatenated string. The shared QbXmlBuilder credit card and
 /// job specs come after the scalar entries, then the BuildAddressInputXml results for billing and
 /// shipping, then the indexed ship-to entries. The string is rebuilt on every call because its
 /// last part depends on GetQbxmlMode(): only mode 1 adds the shiptobehavior# entry with its ADD,
 /// DELETE and UPDATE values, and every other mode ends with string.Empty.
 /// </summary>
 protected internal virtual string GetInputFieldDefinitions()
 {
 return
 "<input name=accountnumber             desc='The account number of the customer.'/>" +
 "<input name=firstname                 desc='The first name of the customer.'/>"+ 
 "<input name=lastname                  desc='The last name of the customer.'/>" + 
 "<input name=salutation                desc='A salutation, such as Mr., Mrs., etc.'/>" + 
 "<input name=middleinitial             desc='A middle initial.'/>" + 
 "<input name=company                   desc='The name of the company.'/>" +
 "<input name=contact                   desc='The name of the main contact person for the customer.'/>" +
 "<input name=alternatecontact          desc='The name of an alternate contact person for the customer.'/>" +
 "<input name=printas                   desc='The name print on check. This field only works for QuickBooks Online.'/>" +
 "<input name=phone                     desc='The main telephone number for the customer.'/>" +
 "<input name=fax                       desc='The Fax number number for the customer.'/>" +
 "<input name=alternatephone            desc='The alternate telephone number for the customer.'/>" +
 "<input name=cc                        desc='The email address for communicating with the customer.'/>" +
 "<input name=classname                 desc='A reference to the class of a customer.'/>" +
 "<input name=classid                   desc='A reference to the class of a customer.'/>" +
 "<input name=email                     desc='A cc email associated witht he customer.'/>" +
 "<input name=isactive                  desc='Boolean indicating whether or not entity is active.'/>"+ 
 "<input name=resalenumber              desc='The resale number of the Customer, if he/she has one.'/>" + 
 "<input name=salesrep              desc='A reference to a sales rep for the Customer.'/>" + 
 "<input name=salesrepid                desc='A reference to a sales rep for the Customer.'/>" + 
 "<input name=parentname                desc='This is a reference to a parent Customer.'/>" + 
 "<input name=parentid                  desc='This is a reference to a parent Customer.'/>" + 
 "<input name=currencyname              desc='The name of the type of currency being used.'/>" + 
 "<input name=currencyid                desc='The unique id of the type of currency being used.'/>" + 
 "<input name=terms                     desc='A reference to terms of payment for this Customer. A typical example might be \"2% 10 Net 60\", i.e.'/>" +  
 "<input name=termsid                   desc='A reference to terms of payment for this Customer.'/>" + 
 "<input name=taxcode                   desc='This is a reference to a sales tax code predefined within QuickBooks.'/>" + 
 "<input name=taxcodeid                 desc='This is a reference to a sales tax code predefined within QuickBooks.'/>" + 
 "<input name=taxitem                   desc='A sales tax item refers to a single sales tax that is collected at a specified rate and paid to a single agency.'/>"+ 
 "<input name=taxitemid                 desc='A sales tax item refers to a single sales tax that is collected at a specified rate and paid to a single agency.'/>"+ 
 "<input name=salestaxcountry           desc='Identifies the country collecting applicable sales taxes. Only available in international editons of QuickBooks.'/>" + 
 "<input name=pricelevel                desc='Reference to a price level for the customer.'/>" + 
 "<input name=pricelevelid              desc='Reference to a price level for the customer.'/>" + 
 "<input name=creditlimit               desc='The credit limit for this customer. If it is equal to 0, there is no credit limit.'/>" + 
 "<input name=type                      desc='CustomerType refers to a predefined customer type within QuickBooks. Typical customer types, if defined, might be \"Commercial\", \"Residential\", etc.'/>" + 
 "<input name=typeid                    desc='CustomerType refers to a predefined customer type within QuickBooks.'/>" + 
 "<input name=notes                     desc='Notes on this customer.'/>"+ 
 "<input name=notesaggregate            desc='AdditionalNotesAggregate for this customer.'/>"+ 
 "<input name=preferreddeliverymethod   desc='The customers preferred delivery method. Enter Email, Fax, or None.'/>"+ 
 "<input name=preferredpaymentmethodname desc='This is a reference to the preferred payment method for the Customer.'/>"+ 
 "<input name=preferredpaymentmethodid   desc='This is a reference to the preferred payment method for the Customer.'/>"+ 

 QbXmlBuilder.CreditCardInputSpec+ 

 QbXmlBuilder.JobInputSpec+ 

 QbXmlBuilder.BuildAddressInputXml(
 "billing", "Customer", "billing ")+

 QbXmlBuilder.BuildAddressInputXml(
 "shipping", "Customer", "shipping ")+

 "<input name=shiptoname#               desc='Name of the shipping address in QuickBooks.'/>" +
 "<input name=shiptoaddr1#              desc='First line of the shipping address.'/>"+ 
 "<input name=shiptoaddr2#              desc='Second line of the shipping address.'/>"+ 
 "<input name=shiptoaddr3#              desc='Third line of the shipping address.'/>"+ 
 "<input name=shiptoaddr4#              desc='Forth line of the shipping address.'/>"+ 
 "<input name=shiptoaddr5#              desc='Fifth line of the shipping address.'/>"+ 
 "<input name=shiptocity#               desc='City name for the shipping address of the customer.'/>" + 
 "<input name=shiptostate#              desc='State name for the shipping address of the customer.'/>" + 
 "<input name=shiptopostalcode#         desc='Postal code for the shipping address of the customer.'/>" + 
 "<input name=shiptocountry#            desc='Country for the shipping address of the customer.'/>" + 
 "<input name=shiptonote#               desc='Note for the shipping address of the customer.'/>" + 
 "<input name=shiptodefaultshipto#      desc='Boolean indicating if this shipping address is the default shipping address for the customer.'/>" + 

 (this.GetQbxmlMode() == 1 ? "<input name=shiptobehavior#  desc='The behavior for the item. This is required for updating items. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>" : string.Empty);
 }

 /// <summary>
 /// Copies scalar customer inputs into the request. Most keys are checked only against null, so an
 /// empty string still reaches the builder. isactive and the credit card expiry month and year are
 /// gated by StringHelpers.mj instead and pass through BoolConverter first. Any exception raised
 /// inside the try, including the Notes version error below and the over-limit error from
 /// ApplyContactInfo, leaves wrapped in an AdapterException.
 /// </summary>
 protected internal void FillCustomerRequest(RequestContext3 Actions, AddMessageBuilder QBXML)
 {
 try
 {
 //Required to Filter fields or not
 bool bAllFields = true;

 if (!StringHelpers.mj(Actions.jq("simplifyaggregates")))
 {
 bAllFields = StringHelpers.V(Actions.jq("simplifyaggregates"), false);
 }

 if (Actions.jq("accountnumber") != null)
 QBXML.Q(Actions.jq("accountnumber"));

 if (Actions.jq("name") != null)
 QBXML.QQ(Actions.jq("name"));

 if (Actions.jq("company") != null)
 QBXML.T(Actions.jq("company"));

 if (Actions.jq("contact") != null)
 QBXML.n(Actions.jq("contact"));
 
 // Fields without a dedicated builder member are handed to QBXML.QC as Name=value strings. The
 // same names appear as bare arguments to QBXML.QC in WriteCustomerFields, so a renamed key must
 // change in both places.
 if (Actions.jq("firstname") != null)
 QBXML.QC("FirstName=" + Actions.jq("firstname"));

 if (Actions.jq("lastname") != null)
 QBXML.QC("LastName=" + Actions.jq("lastname"));

 if (Actions.jq("salutation") != null)
 QBXML.QC("Salutation=" + Actions.jq("salutation"));

 if (Actions.jq("middleinitial") != null)
 QBXML.QC("MiddleInitial=" + Actions.jq("middleinitial"));

 if (Actions.jq("alternatecontact") != null)
 QBXML.y(Actions.jq("alternatecontact"));

 if (Actions.jq("printas") != null)
 QBXML.QC("PrintAs=" + Actions.jq("printas"));

 if (Actions.jq("phone") != null)
 QBXML.Qj(Actions.jq("phone"));

 if (Actions.jq("alternatephone") != null)
 QBXML.F(Actions.jq("alternatephone"));

 if (Actions.jq("fax") != null)
 QBXML.QF(Actions.jq("fax"));

 if (Actions.jq("email") != null)
 QBXML.QB(Actions.jq("email"));

 if (Actions.jq("cc") != null)
 QBXML.QC("Cc=" + Actions.jq("cc"));

 if (Actions.jq("classid") != null)
 QBXML.QC("ClassId=" + Actions.jq("classid"));

 if (Actions.jq("classname") != null)
 QBXML.QC("ClassName=" + Actions.jq("classname"));

 if (Actions.jq("creditlimit") != null)
 QBXML.QL(Actions.jq("creditlimit"));

 if (Actions.jq("type") != null)
 QBXML.Qy(Actions.jq("type"));

 if (Actions.jq("typeid") != null)
 QBXML.QH(Actions.jq("typeid"));

 if (Actions.jq("resalenumber") != null)
 QBXML.Qm(Actions.jq("resalenumber"));

 if (Actions.jq("salesrep") != null)
 QBXML.QD(Actions.jq("salesrep"));

 if (Actions.jq("salesrepid") != null)
 QBXML.Qa(Actions.jq("salesrepid"));

 if (Actions.jq("parentname") != null)
 QBXML.QT(Actions.jq("parentname"));

 if (Actions.jq("parentid") != null)
 QBXML.QU(Actions.jq("parentid"));

 if (Actions.jq("taxcode") != null)
 {
 QBXML.QX(Actions.jq("taxcode"));
 }

 if (Actions.jq("taxcodeid") != null)
 {
 QBXML.QV(Actions.jq("taxcodeid"));
 }

 if (Actions.jq("taxitem") != null)
 {
 QBXML.Qp(Actions.jq("taxitem"));
 }

 if (Actions.jq("taxitemid") != null)
 {
 QBXML.QK(Actions.jq("taxitemid"));
 }

 if (Actions.jq("salestaxcountry") != null)
 QBXML.QC("SalesTaxCountry=" + Actions.jq("salestaxcountry"));

 if (Actions.jq("pricelevel") != null)
 QBXML.QC("PriceLevelName=" + Actions.jq("pricelevel"));

 if (Actions.jq("pricelevelid") != null)
 QBXML.QC("PriceLevelId=" + Actions.jq("pricelevelid"));


 if (Actions.jq("terms") != null)
 {
 QBXML.QI(Actions.jq("terms"));
 }

 if (Actions.jq("termsid") != null)
 {
 QBXML.Qg(Actions.jq("termsid"));
 }

 if (Actions.jq("currencyname") != null)
 QBXML.QC("CurrencyName=" + Actions.jq("currencyname"));

 if (Actions.jq("currencyid") != null)
 QBXML.QC("CurrencyId=" + Actions.jq("currencyid"));

 // Runs before isactive, the credit card fields and the job fields. A request with more than 8
 // contactinfo entries therefore fails here, and none of the later fields are added.
 ApplyContactInfo(Actions, QBXML);

 if (!StringHelpers.mj(Actions.jq("isactive")))
 {
 QBXML.Qo(BoolConverter.d(Actions.jq("isactive")));
 }

 if (Actions.jq("creditcardaddress") != null)
 QBXML.r(Actions.jq("creditcardaddress"));

 if (!StringHelpers.mj(Actions.jq("creditcardexpmonth")))
 QBXML.m(BoolConverter.h(Actions.jq("creditcardexpmonth")));

 if (!StringHelpers.mj(Actions.jq("creditcardexpyear")))
 QBXML.S(BoolConverter.h(Actions.jq("creditcardexpyear")));

 if (Actions.jq("creditcardnameoncard") != null)
 QBXML.V(Actions.jq("creditcardnameoncard"));

 if (Actions.jq("creditcardnumber") != null)
 QBXML.g(Actions.jq("creditcardnumber"));

 if (Actions.jq("creditcardpostalcode") != null)
 QBXML.Z(Actions.jq("creditcardpostalcode"));

 

 if (Actions.jq("jobstatus") != null)
 QBXML.QC("JobStatus=" + Actions.jq("jobstatus"));

 // Job dates pass through FormatDate before being joined into the Name=value string; the other job
 // fields go in exactly as given.
 if (Actions.jq("jobstartdate") != null)
 QBXML.QC("JobStartDate=" + FormatDate(Actions.jq("jobstartdate")));

 if (Actions.jq("jobprojectedenddate") != null)
 QBXML.QC("JobProjectedEndDate=" + FormatDate(Actions.jq("jobprojectedenddate")));

 if (Actions.jq("jobenddate") != null)
 QBXML.QC("JobEndDate=" + FormatDate(Actions.jq("jobenddate")));

 if (Actions.jq("jobdescription") != null)
 QBXML.QC("JobDescription=" + Actions.jq("jobdescription"));

 if (Actions.jq("jobtype") != null)
 QBXML.QC("JobType=" + Actions.jq("jobtype"));

 if (Actions.jq("jobtypeid") != null)
 QBXML.QC("JobTypeId=" + Actions.jq("jobtypeid"));

 if (Actions.jq("notes") != null)
 {
 // Notes is accepted when simplifyaggregates is false, or when the value StringHelpers.U gives for
 // QBXML.Qm() is below 12.0. For example, with simplifyaggregates absent and a value of 13.0, the
 // throw below runs and the outer catch wraps it.
 if (!bAllFields || StringHelpers.U(QBXML.Qm(), 8.0, System.Globalization.CultureInfo.InvariantCulture) < 12.0)
 {
 QBXML.QE(Actions.jq("notes")); // not available in QB 12.0 and later
 }
 else
 {
 throw ErrorFactory.CreateError("500", "This Notes field may not be updated in QBXMLVersion 12.0 or higher. Please use the NotesAggregate field instead.");
 }
 }

 if (Actions.jq("preferreddeliverymethod") != null)
 {
 // The value is lower-cased, so FAX, Fax and fax all map to the same element value. Any value
 // other than fax, email or none is dropped without an error.
 string deliverymethod = Actions.jq("preferreddeliverymethod").ToLower();
 if (deliverymethod.Equals("fax"))
 QBXML.QC("PreferredDeliveryMethod=Fax");
 else if (deliverymethod.Equals("email"))
 QBXML.QC("PreferredDeliveryMethod=Email");
 else if (deliverymethod.Equals("none"))
 QBXML.QC("PreferredDeliveryMethod=None");
 }
 if (Actions.jq("preferredpaymentmethodname") != null)
 QBXML.QC("PreferredPaymentMethodName=" + Actions.jq("preferredpaymentmethodname"));

 if (Actions.jq("preferredpaymentmethodid") != null)
 QBXML.QC("PreferredPaymentMethodId=" + Actions.jq("preferredpaymentmethodid"));

 }
 catch (System.Exception Ex)
 {
 throw new AdapterException(Ex);
 }
 }

 /// <summary>
 /// Fills the contact aggregates. In mode 0 it writes one slot per contactfirstname index through
 /// BuildContactXml. In mode 1 it keeps the slots already present in the builder and can blank the
 /// ones the caller no longer lists. It then applies UPDATE lines in place and appends ADD lines
 /// after the stored count.
 /// </summary>
 protected internal void ApplyContacts(RequestContext3 Actions, AddMessageBuilder QBXML)
 {
 try
 {
 // Contact
 if (this.GetQbxmlMode() == 0) // add
 {
 // The slot count is what jU returns for contactfirstname, so that key drives the indexing; every
 // other contact input is looked up at the same index.
 int count = Actions.jU("contactfirstname");
 QBXML.QC("ContactsRetCount=" + count);
 for (int x = 0; x < count; x++)
 {
 String str = BuildContactXml(Actions, x);
 QBXML.QC("ContactsRetAggregate[" + x + "]=" + str);
 }
 }
 else if (this.GetQbxmlMode() == 1)
 {
 // must preserve existing records
 int count = StringHelpers.Q(QBXML.QC("ContactsRetCount"), 0);
 // count is the number of stored contacts and count2 the number of contactbehavior lines. The loop
 // below builds map from each stored ListID to its slot, and ids as the set of all stored ListIDs.
 int count2 = Actions.jU("contactbehavior");
 KeyIndexMap<string, int> map = new KeyIndexMap<string, int>();
 FieldFilter<string> ids = new FieldFilter<string>();
 for (int i = 0; i < count; i++)
 {
 string str = QBXML.QC("ContactsRetAggregate[" + i + "]");
 // The ListID is the text between the first <ListID> and </ListID> of the stored aggregate, passed
 // through StringHelpers.nn.
 string id = StringHelpers.nn(StringHelper.O(str, str.IndexOf("<ListID>") + "<ListID>".Length, str.IndexOf("</ListID>")));
 map.u(id, i);
 ids.Add(id);
 }

 // Absent-line removal runs only when deleteabsentlines contains customercontacts in any letter
 // case. Each stored ListID not named by some contactid input has its slot written empty, and
 // ContactsRetCount is not changed. Example: stored A, B and C with contactid inputs A and C
 // blanks slot 1 while the count stays 3.
 string del = Actions.jq("deleteabsentlines");
 if (!(StringHelpers.mj(del)) && del.ToLower().Contains("customercontacts"))
 {
 int count3 = Actions.jU("contactid");
 for (int i = 0; i < count3; i++)
 {
 String listId = Actions.Hv("contactid", i);
 if (StringHelpers.mj(listId))
 continue;

 if (ids.Contains(listId))
 ids.Remove(listId);
 }

 // remove deleted elements
 foreach (string id in ids)
 {
 int i = map.g(id);
 QBXML.QC("ContactsRetAggregate[" + i + "]=");
 map.l(id);
 }
 }

 // noOfItemsAdded counts ADD lines, so each appended contact lands one slot after the previous
 // one.
 int noOfItemsAdded = 0;
 // Modify or delete existing records
 for (int i = 0; i < count2; i++)
 {
 String metaStr = Actions.Hv("contactbehavior", i);
 // Behavior values are compared case-sensitively, so only exact UPDATE and ADD are acted on. Any
 // other value, including DELETE, leaves the contacts unchanged in this loop.
 if (metaStr.Equals("UPDATE"))
 {
 String str = Actions.Hv("contactid", i);
 // An UPDATE applies only when its contactid is non-empty and is one of the stored ListIDs;
 // otherwise the line is skipped without an error.
 if ((!StringHelpers.mj(str)) && map.ContainsKey(str))
 {
 // update to existing order
 int row = map.g(str);
 
 // The stored XML is loaded first and the inputs second, so a field keeps its stored value unless
 // the caller supplied a non-empty one. The merged record replaces the same row. Example: stored
 // FirstName X and LastName Y with contactlastname Z gives FirstName X and LastName Z.
 ContactRecord contact = new ContactRecord();
 contact.LoadFromXml(QBXML.QC("ContactsRetAggregate[" + row + "]"));
 contact.LoadFromData(Actions, i);
 QBXML.QC("ContactsRetAggregate[" + row + "]="+contact.ToXml());
 }
 }
 else if (metaStr.Equals("ADD"))
 {
 noOfItemsAdded++;
 ContactRecord contact = new ContactRecord();
 contact.LoadFromData(Actions, i);
 // With 3 existing contacts, the first ADD sets the count to 4 and writes to slot 3, the last
 // slot under the new count.
 QBXML.QC("ContactsRetCount="+(noOfItemsAdded + count));
 QBXML.QC("ContactsRetAggregate[" + (noOfItemsAdded + count - 1) + "]=" + contact.ToXml());
 }
 }
 }
 }
 catch (System.Exception Ex)
 {
 throw new AdapterException(Ex);
 }
 }


 /// <summary>
 /// Fills the additional note aggregates from the note inputs. In mode 0 each note gets its own
 /// index. In mode 1 each line is either an ADD appended after the stored notes or an UPDATE that
 /// rewrites the note at its noteid. Stored notes that no line names are left alone.
 /// </summary>
 protected internal void ApplyAdditionalNotes(RequestContext3 Actions, AddMessageBuilder QBXML)
 {
 try
 {
 int noOfNotesParsed = Actions.jU("note");

 // notesCount holds the stored count from before any appends and is not refreshed inside the loop;
 // the ADD index arithmetic below relies on that.
 int notesCount = StringHelpers.Q(QBXML.QC("AdditionalNotesCount"), 0);
 int noOfNotesAdded = 0;
 for (int i = 0; i < noOfNotesParsed; i++)
 {
 if (this.GetQbxmlMode() == 0) // add
 {
 // The count is rewritten on every pass as i + 1, so after three notes it ends at 3.
 QBXML.QC("AdditionalNotesCount=" + (i + 1));
 // The note text passes through StringHelpers.nm before it is wrapped in Note tags; add mode
 // writes no NoteID element.
 QBXML.QC("AdditionalNotesAggregate[" + i + "]=<Note>" + StringHelpers.nm(Actions.Hv("note", i)) + "</Note>");
 }
 else if (this.GetQbxmlMode() == 1) // update
 {
 String metaStr = Actions.Hv("notebehavior", i);
 String noteIDStr = Actions.Hv("noteid", i);
 // A noteid that StringHelpers.Q turns into a value below 0 or above the last stored index forces
 // the line to ADD, whatever notebehavior says. Example: with 2 stored notes, noteid 5 is treated
 // as an ADD.
 if (StringHelpers.Q(noteIDStr, -1) < 0 || StringHelpers.Q(noteIDStr, -1) > (notesCount - 1))
 metaStr = "ADD";

 if (metaStr.Equals("ADD"))
 {
 noOfNotesAdded++;
 // With 2 stored notes, the first ADD uses index 2 and sets the count to 3.
 int counter = notesCount + noOfNotesAdded - 1;
 QBXML.QC("AdditionalNotesCount=" + (counter + 1));
 QBXML.QC("AdditionalNotesAggregate[" + counter + "]=<NoteID>" + counter + "</NoteID><Note>" + StringHelpers.nm(Actions.Hv("note", i)) + "</Note>");
 }
 else if (metaStr.Equals("UPDATE"))
 {
 // UPDATE uses the noteid text itself both as the slot index and as the NoteID value, so the whole
 // note at that position is replaced.
 QBXML.QC("AdditionalNotesAggregate[" + noteIDStr + "]=<NoteID>" + noteIDStr + "</NoteID><Note>" + StringHelpers.nm(Actions.Hv("note", i)) + "</Note>");
 }
 }
 }
 }
 catch (System.Exception Ex)
 {
 throw new AdapterException(Ex);
 }
 }

 /// <summary>
 /// Fills the ship-to aggregates. Mode 0 writes one slot per shiptoname index from BuildShipToXml.
 /// Mode 1 wraps each stored aggregate in an AddressBuilder held in snLeaf and applies the caller's
 /// lines to that list. It can drop addresses no line named, then rewrites the count and every slot
 /// from the list.
 /// </summary>
 protected internal void ApplyShipToAddresses(RequestContext3 Actions, AddMessageBuilder QBXML)
 {
 try
 {
 // str collects the names of ship-to addresses updated or added in this call, each followed by a
 // comma; absent-line removal uses it to decide which addresses to keep.
 String str = "";
 if (this.GetQbxmlMode() == 0) // add
 {
 int count = Actions.jU("shiptoname");
 QBXML.QC("ShipToAddressCount=" + count);

 for (int x = 0; x < count; x++)
 {
 String str2 = BuildShipToXml(Actions, x);
 QBXML.QC("ShipToAddressAggregate[" + x + "]=" + str2);

 }
 }
 else if (this.GetQbxmlMode() == 1) // update
 {
 // Each stored slot up to this count is passed to node.J on its own new AddressBuilder, and these
 // are added to snLeaf in slot order.
 int count = StringHelpers.mG(QBXML.QC("ShipToAddressCount")); // from previous request
 ColumnNameList snLeaf = new ColumnNameList();
 AddressBuilder node;

 // convert xml into array of shiptoaddress objects
 for (int i = 0; i < count; i++)
 {
 node = new AddressBuilder();
 node.J(QBXML.QC("ShipToAddressAggregate[" + i + "]"));
 snLeaf.Add(node);
 }

 int noOfShipToAddr = Actions.jU("shiptobehavior");
 // With no shiptobehavior lines and at least one stored address, the top-level shipping* inputs
 // are applied to the first stored address instead, and only non-empty inputs replace its parts.
 // The node is the object held in snLeaf, so these changes also reach the final rewrite.
 if (noOfShipToAddr == 0 && count > 0)
 {
 // need to account for modifying default shipto
 node = (AddressBuilder)snLeaf.Q(0);
 if (!StringHelpers.mj(Actions.jq("shippingline1")))
 {
 node.b(Actions.jq("shippingline1"));
 }

 if (!StringHelpers.mj(Actions.jq("shippingline2")))
 {
 node.S(Actions.jq("shippingline2"));
 }

 if (!StringHelpers.mj(Actions.jq("shippingline3")))
 {
 node.u(Actions.jq("shippingline3"));
 }

 if (!StringHelpers.mj(Actions.jq("shippingline4")))
 {
 node.E(Actions.jq("shippingline4"));
 }

 if (!StringHelpers.mj(Actions.jq("shippingline5")))
 {
 node.O(Actions.jq("shippingline5"));
 }

 if (!StringHelpers.mj(Actions.jq("shippingcity")))
 {
 node.r(Actions.jq("shippingcity"));
 }

 if (!StringHelpers.mj(Actions.jq("shippingstate")))
 {
 node.y(Actions.jq("shippingstate"));
 }

 if (!StringHelpers.mj(Actions.jq("shippingpostalcode")))
 {
 node.W(Actions.jq("shippingpostalcode"));
 }

 if (!StringHelpers.mj(Actions.jq("shippingcountry")))
 {
 node.F(Actions.jq("shippingcountry"));
 }

 if (!StringHelpers.mj(Actions.jq("shippingnote")))
 {
 node.m(Actions.jq("shippingnote"));
 }

 // Slot 0 is written here and written again from snLeaf at the end of the method.
 QBXML.QC("ShipToAddressAggregate[0]=" + node.x());
 }

 for (int i = 0; i < noOfShipToAddr; i++)
 {
 string meta = Actions.Hv("shiptobehavior", i);
 // DELETE removes only the first stored address whose Name element equals shiptoname exactly; when
 // none matches, nothing changes.
 if (meta.Equals("DELETE"))
 {
 // delete node
 string tmpName = Actions.Hv("shiptoname", i);
 for (int x = 0; x < snLeaf.F(); x++)
 {
 node = (AddressBuilder)snLeaf.F(x);
 string tmpAggregate = node.x();
 if (tmpName.Equals(GetXmlElement(tmpAggregate, "Name")))
 {
 snLeaf.c(x);
 break;
 }
 }
 }
 else if (meta.Equals("UPDATE"))
 {
 // update node
 String tmpName = Actions.Hv("shiptoname", i);
 // found records whether an address with this name exists; when none does, the UPDATE line is
 // added as a new address below.
 Boolean found = false;
 for (int x = 0; x < snLeaf.F(); x++)
 {
 node = (AddressBuilder)snLeaf.F(x);
 string tmpAggregate = node.x();
 if (tmpName.Equals(GetXmlElement(tmpAggregate, "Name")))
 {
 // Each non-empty shipto input replaces the matching part of the address, and empty inputs leave
 // the stored value in place.
 if (!StringHelpers.mj(Actions.Hv("shiptoaddr1", i)))
 {
 node.b(Actions.Hv("shiptoaddr1", i));
 }

 if (!StringHelpers.mj(Actions.Hv("shiptoaddr2", i)))
 {
 node.S(Actions.Hv("shiptoaddr2", i));
 }

 if (!StringHelpers.mj(Actions.Hv("shiptoaddr3", i)))
 {
 node.u(Actions.Hv("shiptoaddr3", i));
 }

 if (!StringHelpers.mj(Actions.Hv("shiptoaddr4", i)))
 {
 node.E(Actions.Hv("shiptoaddr4", i));
 }

 if (!StringHelpers.mj(Actions.Hv("shiptoaddr5", i)))
 {
 node.O(Actions.Hv("shiptoaddr5", i));
 }

 if (!StringHelpers.mj(Actions.Hv("shiptocity", i)))
 {
 node.r(Actions.Hv("shiptocity", i));
 }

 if (!StringHelpers.mj(Actions.Hv("shiptostate", i)))
 {
 node.y(Actions.Hv("shiptostate", i));
 }

 if (!StringHelpers.mj(Actions.Hv("shiptocountry", i)))
 {
 node.F(Actions.Hv("shiptocountry", i));
 }

 if (!StringHelpers.mj(Actions.Hv("shiptopostalcode", i)))
 {
 node.W(Actions.Hv("shiptopostalcode", i));
 }

 if (!StringHelpers.mj(Actions.Hv("shiptonote", i)))
 {
 node.m(Actions.Hv("shiptonote", i));
 }

 if (!StringHelpers.mj(Actions.Hv("shiptodefaultshipto", i)))
 {
 // DefaultShipTo is handed to node.HJ as a Name=value string as given, without the true/false
 // mapping that BuildShipToXml applies.
 node.HJ("DefaultShipTo=" + Actions.Hv("shiptodefaultshipto", i));
 }

 found = true;
 // Recording the name keeps this address when absent-line removal runs below.
 str = str + tmpName + ",";
 break;
 }
 }

 if (!found)
 {
 // add node
 node = new AddressBuilder();
 node.J(BuildShipToXml(Actions, i));
 snLeaf.Add(node);
 }

 }
 else if (meta.Equals("ADD"))
 {
 // add node
 node = new AddressBuilder();
 node.J(BuildShipToXml(Actions, i));

 // Recording the added name keeps the new address when absent-line removal runs below.
 str = str + Actions.Hv("shiptoname", i) + ",";
 snLeaf.Add(node);
 }
 }

 // Runs only when deleteabsentlines contains customershippingaddresses in any letter case. Each
 // address in snLeaf whose name was not recorded in str is removed from the list, and the stored
 // slot with the same Name element is written empty. x-- keeps the loop on the element that
 // shifted into the removed position.
 if (this.GetQbxmlMode() == 1 && !StringHelpers.mj(Actions.jq("deleteabsentlines")))
 {
 string del = Actions.jq("deleteabsentlines").ToLower();
 if (del.Contains("customershippingaddresses"))
 {
 // remove customer shipper addresses from list that had not been updated
 for (int x = 0; x < snLeaf.F(); x++)
 {
 node = (AddressBuilder)snLeaf.F(x);
 String name = node.HJ("Name");
 if (!(str.IndexOf(name) == (-1)))
 {
 // found
 continue;
 }

 // Searches the stored slots, not snLeaf, for the same Name, so the stored copy is blanked as well
 // as the list entry.
 for (int i = 0; i < int.Parse(QBXML.QC("ShipToAddressCount")); i++)
 {
 String silvStr = QBXML.QC("ShipToAddressAggregate[" + i + "]");
 if (name.Equals(GetXmlElement(silvStr, "Name")))
 {
 QBXML.QC("ShipToAddressAggregate[" + i + "]=");
 break;
 }
 }
 snLeaf.c(x);
 x--;
 }
 }
 }

 // all of the (nexted) xml nodes have now been transformed to the ShipTo object at this level
 QBXML.QC("ShipToAddressCount=" + snLeaf.F());
 for (int x = 0; x < snLeaf.F(); x++)
 {
 node = (AddressBuilder)snLeaf.F(x);
 QBXML.QC("ShipToAddressAggregate[" + x + "]=" + node.x());
 }

 }
 }
 catch (System.Exception Ex)
 {
 throw new AdapterException(Ex);
 }
 }

 /// <summary>
 /// Builds a ship-to aggregate body for one index. Each non-empty input becomes one element in a
 /// fixed order, with its value passed through StringHelpers.nm, and there is no enclosing element.
 /// An index with no non-empty inputs yields an empty string.
 /// </summary>
 protected internal String BuildShipToXml(RequestContext3 Actions, int index)
 {
 string tmp = "";
 if (!StringHelpers.mj(Actions.Hv("shiptoname", index)))
 tmp = tmp + "<Name>" + StringHelpers.nm(Actions.Hv("shiptoname", index)) + "</Name>";

 if (!StringHelpers.mj(Actions.Hv("shiptoaddr1", index)))
 tmp = tmp + "<Addr1>" + StringHelpers.nm(Actions.Hv("shiptoaddr1", index)) + "</Addr1>";

 if (!StringHelpers.mj(Actions.Hv("shiptoaddr2", index)))
 tmp = tmp + "<Addr2>" + StringHelpers.nm(Actions.Hv("shiptoaddr2", index)) + "</Addr2>";

 if (!StringHelpers.mj(Actions.Hv("shiptoaddr3", index)))
 tmp = tmp + "<Addr3>" + StringHelpers.nm(Actions.Hv("shiptoaddr3", index)) + "</Addr3>";

 if (!StringHelpers.mj(Actions.Hv("shiptoaddr4", index)))
 tmp = tmp + "<Addr4>" + StringHelpers.nm(Actions.Hv("shiptoaddr4", index)) + "</Addr4>";

 if (!StringHelpers.mj(Actions.Hv("shiptoaddr5", index)))
 tmp = tmp + "<Addr5>" + StringHelpers.nm(Actions.Hv("shiptoaddr5", index)) + "</Addr5>";

 if (!StringHelpers.mj(Actions.Hv("shiptocity", index)))
 tmp = tmp + "<City>" + StringHelpers.nm(Actions.Hv("shiptocity", index)) + "</City>";

 if (!StringHelpers.mj(Actions.Hv("shiptostate", index)))
 tmp = tmp + "<State>" + StringHelpers.nm(Actions.Hv("shiptostate", index)) + "</State>";

 if (!StringHelpers.mj(Actions.Hv("shiptopostalcode", index)))
 tmp = tmp + "<PostalCode>" + StringHelpers.nm(Actions.Hv("shiptopostalcode", index)) + "</PostalCode>";

 if (!StringHelpers.mj(Actions.Hv("shiptocountry", index)))
 tmp = tmp + "<Country>" + StringHelpers.nm(Actions.Hv("shiptocountry", index)) + "</Country>";

 if (!StringHelpers.mj(Actions.Hv("shiptonote", index)))
 tmp = tmp + "<Note>" + StringHelpers.nm(Actions.Hv("shiptonote", index)) + "</Note>";

 if (!StringHelpers.mj(Actions.Hv("shiptodefaultshipto", index)))
 {
 // StringHelpers.V decides the flag with false as its second argument, so only a literal true or
 // false is ever written.
 if (StringHelpers.V(Actions.Hv("shiptodefaultshipto", index), false))
 {
 tmp += "<DefaultShipTo>true</DefaultShipTo>";
 }
 else
 {
 tmp += "<DefaultShipTo>false</DefaultShipTo>";
 }
 }

 return tmp;
 }

 /// <summary>
 /// Builds one contact body from the indexed contact inputs, in the same element order as
 /// ContactRecord.ToXml. contactmethods is appended as given, without StringHelpers.nm, so it has
 /// to be markup already.
 /// </summary>
 protected internal String BuildContactXml(RequestContext3 Actions, int index)
 {
 string tmp = "";
 if (!StringHelpers.mj(Actions.Hv("contactid", index)))
 tmp = tmp + "<ListID>" + StringHelpers.nm(Actions.Hv("contactid", index)) + "</ListID>";

 if (!StringHelpers.mj(Actions.Hv("contacteditsequence", index)))
 tmp = tmp + "<EditSequence>" + StringHelpers.nm(Actions.Hv("contacteditsequence", index)) + "</EditSequence>";

 if (!StringHelpers.mj(Actions.Hv("contactsalutation", index)))
 tmp = tmp + "<Salutation>" + StringHelpers.nm(Actions.Hv("contactsalutation", index)) + "</Salutation>";

 if (!StringHelpers.mj(Actions.Hv("contactfirstname", index)))
 tmp = tmp + "<FirstName>" + StringHelpers.nm(Actions.Hv("contactfirstname", index)) + "</FirstName>";

 if (!StringHelpers.mj(Actions.Hv("contactmiddlename", index)))
 tmp = tmp + "<MiddleName>" + StringHelpers.nm(Actions.Hv("contactmiddlename", index)) + "</MiddleName>";

 if (!StringHelpers.mj(Actions.Hv("contactlastname", index)))
 tmp = tmp + "<LastName>" + StringHelpers.nm(Actions.Hv("contactlastname", index)) + "</LastName>";

 if (!StringHelpers.mj(Actions.Hv("contactjobtitle", index)))
 tmp = tmp + "<JobTitle>" + StringHelpers.nm(Actions.Hv("contactjobtitle", index)) + "</JobTitle>";

 if (!StringHelpers.mj(Actions.Hv("contactmethods", index)))
 tmp += Actions.Hv("contactmethods", index);

 return tmp;
 }

 /// <summary>
 /// Adds custom field name and value pairs to the request. IncludeRetElements is always set to
 /// ListID, EditSequence and DataExtRet, even when no custom fields are given. Entries with an
 /// empty name are skipped and a null value becomes an empty string. QBXML.QZ(QBXML.Qa()) runs
 /// before the loop when any entries exist, and again after it when at least one pair was passed.
 /// </summary>
 protected internal void ApplyCustomFields(RequestContext3 Actions, AddMessageBuilder QBXML)
 {
 int noOfCustomFieldsParsed = Actions.jU("customfield_name");
 bool add = false;

 QBXML.QC("IncludeRetElements=ListID,EditSequence,DataExtRet");

 if (noOfCustomFieldsParsed > 0)
 {
 QBXML.QZ(QBXML.Qa());
 }

 for (int i = 0; i < noOfCustomFieldsParsed; i++)
 {
 string _Name = Actions.Hv("customfield_name", i);
 if (!StringHelpers.mj(_Name))
 {
 string _Value = Actions.Hv("customfield_value", i);
 _Value = _Value != null ? _Value : string.Empty;
 QBXML.x(_Name, _Value);
 add = true;
 }
 
 }

 if (add)
 {
 QBXML.QZ(QBXML.Qa());
 }
 }

 /// <summary>
 /// Copies contactinfo name and value pairs into indexed AdditionalContactRef entries. More than 8
 /// entries fail with error 500 before anything is written. A null value is sent as an empty
 /// string.
 /// </summary>
 protected internal void ApplyContactInfo(RequestContext3 Actions, AddMessageBuilder QBXML)
 {
 int noOfContactsParse = Actions.jU("contactinfo_name");

 if (noOfContactsParse > 8)
 {
 throw ErrorFactory.CreateError("500", "Too much additional contact information specified. QuickBooks limits this information to no more than 8 entries.");
 }

 // With zero entries, no AdditionalContactRefCount is written at all.
 if (noOfContactsParse > 0)
 {
 QBXML.QC("AdditionalContactRefCount=" + noOfContactsParse);
 }

 for (int i = 0; i < noOfContactsParse; i++)
 {
 string _Name = Actions.Hv("contactinfo_name", i);
 string _Value = Actions.Hv("contactinfo_value", i);

 if (!StringHelpers.mj(_Name))
 {
 _Value = _Value != null ? _Value : string.Empty;
 QBXML.QC("AdditionalContactRefContactName[" + i + "]=" + _Name);
 QBXML.QC("AdditionalContactRefContactValue[" + i + "]=" + _Value);
 }

 }
 }

 /// <summary>
 /// Processes a response with no entity name and an empty filter. An empty filter makes every field
 /// gate in the writers below pass.
 /// </summary>
 protected internal void ProcessResponse(RequestContext3 Actions, AddMessageBuilder QBXML)
 {
 ProcessCustomerRows(Actions, QBXML, string.Empty, new FieldFilter<string>());
 }

 /// <summary>
 /// Turns a response into outputs, logging the response first. An outputitem of exactly shipto,
 /// note or contact (case-sensitive) runs only that helper with omitOutputParm true, which sets its
 /// indexed outputs and calls nothing further. Any other value writes the customer fields. The
 /// ship-to, note and contact helpers then run when the filter is empty or names their element, and
 /// additional contact info is set. The output finishes with rows@next set to entityName and a call
 /// to Actions.XU(). Any failure leaves as an AdapterException.
 /// </summary>
 protected internal void ProcessCustomerRows(RequestContext3 Actions, AddMessageBuilder QBXML, string entityName, FieldFilter<string> fieldsToInclude)
 {
 try
 {
 LogResponse(Actions, QBXML);
 string outputItem = Actions.jq("outputitem");
 if (!StringHelpers.mj(outputItem) && outputItem.Equals("shipto")) // shipping address only requested
 {
 shipaddr(Actions, QBXML, true, entityName, fieldsToInclude);
 }
 else if (!StringHelpers.mj(outputItem) && outputItem.Equals("note")) // notes only requested
 {
 note(Actions, QBXML, true, entityName, fieldsToInclude);
 }
 else if (!StringHelpers.mj(outputItem) && outputItem.Equals("contact")) // contacts only requested
 {
 contacts(Actions, QBXML, true, entityName, fieldsToInclude);
 }
 else // all fields are requested
 {
 // The customer fields are written before the helpers run. With omitOutputParm false, each helper
 // also writes them again for every item it handles.
 WriteCustomerFields(Actions, QBXML, fieldsToInclude);

 if ((fieldsToInclude.c() == 0) || fieldsToInclude.Contains("ShipAddress"))
 shipaddr(Actions, QBXML, false, entityName, fieldsToInclude);
 if ((fieldsToInclude.c() == 0) || fieldsToInclude.Contains("AdditionalNotesRet"))
 note(Actions, QBXML, false, entityName, fieldsToInclude);
 if ((fieldsToInclude.c() == 0) || fieldsToInclude.Contains("Contact"))
 contacts(Actions, QBXML, false, entityName, fieldsToInclude);
 // customfields has no filter gate, so AdditionalContactInfo is always set on this path.
 customfields(Actions, QBXML, entityName, fieldsToInclude);

 Actions.Hf("rows@next", entityName);
 Actions.XU();
 }
 }
 catch (System.Exception Ex)
 {
 throw new AdapterException(Ex);
 }
 }

 /// <summary>
 /// Sets the shiptoname# through shiptodefaultshipto# outputs from each stored ship-to slot.
 /// GetXmlElement reads each part, so a missing element gives an empty string. The filter is
 /// checked for each slot, but its result does not change inside the loop. When omitOutputParm is
 /// false, each slot is followed by the customer fields, rows@next and a call to Actions.XU().
 /// </summary>
 private void shipaddr(RequestContext3 Actions, AddMessageBuilder QBXML, Boolean omitOutputParm, string entityName, FieldFilter<string> fieldsToInclude)
 {
 int count = fieldsToInclude.c();
 int noOfShippingAddr = StringHelpers.mG(QBXML.QC("ShipToAddressCount"));

 for (int i = 0; i < noOfShippingAddr; i++)
 {
 if ((count == 0) || fieldsToInclude.Contains("ShipAddress"))
 {
 string aggregate = QBXML.QC("ShipToAddressAggregate[" + i + "]");

 Actions.Hf("shiptoname#", GetXmlElement(aggregate, "Name"));
 Actions.Hf("shiptoaddr1#", GetXmlElement(aggregate, "Addr1"));
 Actions.Hf("shiptoaddr2#", GetXmlElement(aggregate, "Addr2"));
 Actions.Hf("shiptoaddr3#", GetXmlElement(aggregate, "Addr3"));
 Actions.Hf("shiptoaddr4#", GetXmlElement(aggregate, "Addr4"));
 Actions.Hf("shiptoaddr5#", GetXmlElement(aggregate, "Addr5"));
 Actions.Hf("shiptocity#", GetXmlElement(aggregate, "City"));
 Actions.Hf("shiptostate#", GetXmlElement(aggregate, "State"));
 Actions.Hf("shiptopostalcode#", GetXmlElement(aggregate, "PostalCode"));
 Actions.Hf("shiptocountry#", GetXmlElement(aggregate, "Country"));
 Actions.Hf("shiptonote#", GetXmlElement(aggregate, "Note"));
 Actions.Hf("shiptodefaultshipto#", GetXmlElement(aggregate, "DefaultShipTo"));
 }

 if (!omitOutputParm)
 {
 // specific use case where meta is not 'all'
 WriteCustomerFields(Actions, QBXML, fieldsToInclude);
 Actions.Hf("rows@next", entityName);
 Actions.XU();
 }

 }
 }

 /// <summary>
 /// Follows the same pattern as shipaddr for contacts. contactmethods# is the span StringHelper.O
 /// takes between the index of &lt;AdditionalContactRef&gt; and the index of &lt;/ContactsRet&gt;.
 /// It is set only when that opening tag is found after the first character of the aggregate.
 /// </summary>
 private void contacts(RequestContext3 Actions, AddMessageBuilder QBXML, Boolean omitOutputParm, string entityName, FieldFilter<string> fieldsToInclude)
 {
 int count = fieldsToInclude.c();
 int noOfContactsAdded = StringHelpers.mG(QBXML.QC("ContactsRetCount"));

 for (int i = 0; i < noOfContactsAdded; i++)
 {
 if ((count == 0) || fieldsToInclude.Contains("Contact"))
 {
 string aggregate = QBXML.QC("ContactsRetAggregate[" + i + "]");

 Actions.Hf("contactid#", GetXmlElement(aggregate, "ListID"));
 Actions.Hf("contacteditsequence#", GetXmlElement(aggregate, "EditSequence"));
 Actions.Hf("contactsalutation#", GetXmlElement(aggregate, "Salutation"));
 Actions.Hf("contactfirstname#", GetXmlElement(aggregate, "FirstName"));
 Actions.Hf("contactmiddlename#", GetXmlElement(aggregate, "MiddleName"));
 Actions.Hf("contactlastname#", GetXmlElement(aggregate, "LastName"));
 Actions.Hf("contactjobtitle#", GetXmlElement(aggregate, "JobTitle"));

 if (aggregate.IndexOf("<AdditionalContactRef>") > 0)
 {
 Actions.Hf("contactmethods#", StringHelper.O(aggregate, aggregate.IndexOf("<AdditionalContactRef>"), aggregate.IndexOf("</ContactsRet>")));
 }

 }

 if (!omitOutputParm)
 {
 // specific use case where meta is not 'all'
 WriteCustomerFields(Actions, QBXML, fieldsToInclude);
 Actions.Hf("rows@next", entityName);
 Actions.XU();
 }
 }

 }

 /// <summary>
 /// Sets noteid#, date# and note# for each stored note. simplifyaggregates defaults to true here.
 /// When it holds and omitOutputParm is false, the notes are also joined as date: note entries
 /// separated by a blank line, so two notes give "d1: first\r\n\r\nd2: second". That joined text is
 /// written to notes only when majorVersion is at least 12.0.
 /// </summary>
 private void note(RequestContext3 Actions, AddMessageBuilder QBXML, Boolean omitOutputParm, string entityName, FieldFilter<string> fieldsToInclude)
 {
 Boolean bOutputAsElements = true; 
 double majorVersion = StringHelpers.U(QBXML.Qm(), 8.0, System.Globalization.CultureInfo.InvariantCulture);
 XmlBuilder notesAsElements = new XmlBuilder();

 if (!StringHelpers.mj(Actions.jq("simplifyaggregates")))
 {
 bOutputAsElements = StringHelpers.V(Actions.jq("simplifyaggregates").ToString(), false);
 }

 int noOfNotesInAggregate = StringHelpers.mG(QBXML.QC("AdditionalNotesCount"));

 for (int i = 0; i < noOfNotesInAggregate; i++)
 {
 string aggregate = QBXML.QC("AdditionalNotesAggregate[" + i + "]");

 // Date and Note are read with GetXmlElement, so a note without a Date element produces an entry
 // starting with ": ".
 String datestr = GetXmlElement(aggregate, "Date");
 String notestr = GetXmlElement(aggregate, "Note");

 if (bOutputAsElements && !omitOutputParm)
 {
 if (notesAsElements.l() > 0) notesAsElements.XI("\r\n\r\n");
 notesAsElements.XI(datestr + ": " + notestr);
 }

 Actions.Hf("noteid#", GetXmlElement(aggregate, "NoteID"));
 Actions.Hf("date#", datestr);
 Actions.Hf("note#", notestr);

 if (!omitOutputParm)
 {
 // specific use case where meta is not 'all'
 WriteCustomerFields(Actions, QBXML, fieldsToInclude);
 Actions.Hf("rows@next", entityName);
 Actions.XU();
 }
 }

 if ((bOutputAsElements) && (!omitOutputParm) && (majorVersion >= 12.0))
 {
 Actions.Hf("notes", notesAsElements.ToString());
 }
 }

 /// <summary>
 /// Writes the stored AdditionalContactRef pairs to the AdditionalContactInfo output.
 /// simplifyaggregates defaults to false here. When it is true, the pairs become name: value lines
 /// separated by \r\n; otherwise they become ContactInfo elements, with a non-empty value passed
 /// through StringHelpers.nm. The output is set even when there are no pairs.
 /// </summary>
 private void customfields(RequestContext3 Actions, AddMessageBuilder QBXML, string entityName, FieldFilter<string> fieldsToInclude)
 {
 Boolean bOutputAsElements = false; 
 //Properties used to convert the ContactInfoRetAggregate aggregates to elements
 XmlBuilder addlContactInfoAsElements = new XmlBuilder();

 if (!StringHelpers.mj(Actions.jq("simplifyaggregates")))
 {
 bOutputAsElements = StringHelpers.V(Actions.jq("simplifyaggregates"), false);
 }

 int noOfContactsAdded = StringHelpers.mG(QBXML.QC("AdditionalContactRefCount"));

 for (int i = 0; i < noOfContactsAdded; i++)
 {
 String name = QBXML.QC("AdditionalContactRefContactName[" + i + "]");
 String value = QBXML.QC("AdditionalContactRefContactValue[" + i + "]");

 if (bOutputAsElements)
 {
 if (addlContactInfoAsElements.l() > 0) addlContactInfoAsElements.XI("\r\n");
 addlContactInfoAsElements.XI(name + ": " + value);
 }
 else
 addlContactInfoAsElements.XI(string.Format(@"<ContactInfo><Name>{0}</Name><Value>{1}</Value></ContactInfo>", name, StringHelpers.mj(value) ? "" : StringHelpers.nm(value)));
 }
 Actions.Hf("AdditionalContactInfo", addlContactInfoAsElements.ToString());
 }

 /// <summary>
 /// Returns the text between the first &lt;param&gt; and the first &lt;/param&gt; in generic,
 /// passed through StringHelpers.nn. When the closing tag is missing, IndexOf gives -1, the end
 /// falls below the start and the value stays empty. Example: generic
 /// "&lt;Name&gt;Main&lt;/Name&gt;" with param Name gives a start of 0 + 6 = 6 and an end of 10,
 /// and StringHelper.O receives 6 and 10.
 /// </summary>
 public static String GetXmlElement(String generic, String param)
 {
 String retVal = "";
 int startIndex = generic.IndexOf("<" + param + ">") + ("<" + param + ">").Length;
 int endIndex = generic.IndexOf("</" + param + ">");
 if (endIndex > startIndex)
 {
 retVal = StringHelper.O(generic, startIndex, endIndex);
 }
 retVal = StringHelpers.nn(retVal); //Convert to corret format
 return retVal;
 }

 /// <summary>
 /// Writes the customer-level outputs. An empty filter passes every gate; otherwise the listed
 /// element name must match. Names such as ClassRef, CustomerTypeRef, SalesRepRef, ParentRef,
 /// SalesTaxCodeRef, ItemSalesTaxRef, PriceLevelRef, TermsRef, CurrencyRef and
 /// PreferredPaymentMethodRef each gate a name and id pair. The time and job date outputs are
 /// skipped when empty rather than set to empty.
 /// </summary>
 protected internal void WriteCustomerFields(RequestContext3 Actions, AddMessageBuilder QBXML, FieldFilter<string> fields)
 {
 int count = fields.c();
 if ((count == 0) || fields.Contains("AccountNumber"))
 Actions.Hf("accountnumber", QBXML.Q());
 if ((count == 0) || fields.Contains("ListID"))
 Actions.Hf("id", QBXML.Qa());
 if ((count == 0) || fields.Contains("Name"))
 Actions.Hf("name", QBXML.QH());
 if ((count == 0) || fields.Contains("FullName"))
 Actions.Hf("fullname", QBXML.QC("FullName"));
 if ((count == 0) || fields.Contains("FirstName"))
 Actions.Hf("firstname", QBXML.QC("FirstName"));
 if ((count == 0) || fields.Contains("MiddleName"))
 Actions.Hf("middleinitial", QBXML.QC("MiddleInitial"));
 if ((count == 0) || fields.Contains("LastName"))
 Actions.Hf("lastname", QBXML.QC("LastName"));
 if ((count == 0) || fields.Contains("Salutation"))
 Actions.Hf("salutation", QBXML.QC("Salutation"));
 if ((count == 0) || fields.Contains("CompanyName"))
 Actions.Hf("company", QBXML.n());
 if ((count == 0) || fields.Contains("Contact"))
 Actions.Hf("contact", QBXML.r());
 if ((count == 0) || fields.Contains("AltContact"))
 Actions.Hf("alternatecontact", QBXML.y());
 if ((count == 0) || fields.Contains("Phone"))
 Actions.Hf("phone", QBXML.Qn());
 if ((count == 0) || fields.Contains("Fax"))
 Actions.Hf("fax", QBXML.Qo());
 if ((count == 0) || fields.Contains("AltPhone"))
 Actions.Hf("alternatephone", QBXML.F());
 if ((count == 0) || fields.Contains("Email"))
 Actions.Hf("email", QBXML.QF());
 if ((count == 0) || fields.Contains("Cc"))
 Actions.Hf("cc", QBXML.QC("Cc"));
 if ((count == 0) || fields.Contains("ClassRef"))
 Actions.Hf("classid", QBXML.QC("ClassId"));
 if ((count == 0) || fields.Contains("ClassRef"))
 Actions.Hf("classname", QBXML.QC("ClassName"));
 if ((count == 0) || fields.Contains("Notes"))
 Actions.Hf("notes", QBXML.QU());
 if ((count == 0) || fields.Contains("PreferredDeliveryMethod"))
 Actions.Hf("preferreddeliverymethod", QBXML.QC("PreferredDeliveryMethod"));
 // A null balance from the builder is written as an empty string, for both the inclusive and the
 // non-inclusive balance.
 if ((count == 0) || fields.Contains("TotalBalance")) // The balance owned by this customer including sub-customers.
 Actions.Hf("balance", QBXML.E() ?? "");
 if ((count == 0) || fields.Contains("Balance")) // The balance of the Customer, not including sub-customers. 
 Actions.Hf("customerbalance", QBXML.QC("NonInclusiveBalance") ?? "");
 if ((count == 0) || fields.Contains("PreferredPaymentMethodRef"))
 Actions.Hf("preferredpaymentmethodname", QBXML.QC("PreferredPaymentMethodName"));
 if ((count == 0) || fields.Contains("PreferredPaymentMethodRef"))
 Actions.Hf("preferredpaymentmethodid", QBXML.QC("PreferredPaymentMethodId"));
 if ((count == 0) || fields.Contains("BillAddress"))
 SetAddressFields(Actions, "billing", QBXML.T());
 if ((count == 0) || fields.Contains("ShipAddress"))
 SetAddressFields(Actions, "shipping", QBXML.QX());
 if ((count == 0) || fields.Contains("Sublevel"))
 Actions.Hf("sublevel", QBXML.QC("Sublevel"));
 if ((count == 0) || fields.Contains("EditSequence"))
 Actions.Hf("editsequence", QBXML.QC("EditSequence"));
 if (((count == 0) || fields.Contains("TimeCreated")) && !StringHelpers.mj(QBXML.QC("TimeCreated")))
 Actions.Hf("timecreated", QBXML.QC("TimeCreated"));
 if (((count == 0) || fields.Contains("TimeModified")) && !StringHelpers.mj(QBXML.QC("TimeModified")))
 Actions.Hf("timemodified", QBXML.QC("TimeModified"));
 if ((count == 0) || fields.Contains("CreditLimit"))
 Actions.Hf("creditlimit", QBXML.QQ());
 if ((count == 0) || fields.Contains("CustomerTypeRef"))
 {
 Actions.Hf("type", QBXML.QB());
 Actions.Hf("typeid", QBXML.Qy());
 }
 if ((count == 0) || fields.Contains("ResaleNumber"))
 Actions.Hf("resalenumber", QBXML.QD());
 if ((count == 0) || fields.Contains("SalesRepRef"))
 {
 Actions.Hf("salesrep", QBXML.QV());
 Actions.Hf("salesrepid", QBXML.QS());
 }
 
 if ((count == 0) || fields.Contains("ParentRef"))
 {
 Actions.Hf("parentname", QBXML.Qj());
 Actions.Hf("parentid", QBXML.QT());
 }
 if ((count == 0) || fields.Contains("SalesTaxCodeRef"))
 {
 Actions.Hf("taxcode", QBXML.Qp());
 Actions.Hf("taxcodeid", QBXML.QK());
 }
 if ((count == 0) || fields.Contains("ItemSalesTaxRef"))
 {
 Actions.Hf("taxitem", QBXML.QI());
 Actions.Hf("taxitemid", QBXML.Qg());
 }
 if ((count == 0) || fields.Contains("SalesTaxCountry"))
 Actions.Hf("salestaxcountry", QBXML.QC("SalesTaxCountry"));
 if ((count == 0) || fields.Contains("PriceLevelRef"))
 {
 Actions.Hf("pricelevel", QBXML.QC("PriceLevelName"));
 Actions.Hf("pricelevelid", QBXML.QC("PriceLevelId"));
 }

 if ((count == 0) || fields.Contains("TermsRef"))
 {
 Actions.Hf("terms", QBXML.QZ());
 Actions.Hf("termsid", QBXML.QC());
 }
 if ((count == 0) || fields.Contains("CurrencyRef"))
 {
 Actions.Hf("currencyname", QBXML.QC("CurrencyName"));
 Actions.Hf("currencyid", QBXML.QC("CurrencyId"));
 }

 if ((count == 0) || fields.Contains("IsActive"))
 Actions.Hf("isactive", StringHelpers.ms(QBXML.QE()));

 if ((count == 0) || fields.Contains("CreditCardInfo"))
 {
 Actions.Hf("creditcardaddress", QBXML.m());
 Actions.Hf("creditcardexpmonth", "" + QBXML.S());
 Actions.Hf("creditcardexpyear", "" + QBXML.V());
 Actions.Hf("creditcardnameoncard", QBXML.g());
 Actions.Hf("creditcardnumber", QBXML.Z());
 Actions.Hf("creditcardpostalcode", QBXML.QL());
 }

 // Job outputs appear only when includejobs is non-empty and BoolConverter.d accepts it; the
 // filter then gates each job field on its own.
 string includeJobsStr = Actions.jq("includejobs");
 if (!(StringHelpers.mj(includeJobsStr)) && BoolConverter.d(includeJobsStr))
 {

 if ((count == 0) || fields.Contains("JobStatus"))
 Actions.Hf("jobstatus", QBXML.QC("JobStatus"));
 if (((count == 0) || fields.Contains("JobStartDate")) && !StringHelpers.mj(QBXML.QC("JobStartDate")))
 Actions.Hf("jobstartdate", QBXML.QC("JobStartDate"));
 if (((count == 0) || fields.Contains("JobProjectedEndDate")) && !StringHelpers.mj(QBXML.QC("JobProjectedEndDate")))
 Actions.Hf("jobprojectedenddate", QBXML.QC("JobProjectedEndDate"));
 if (((count == 0) || fields.Contains("JobEndDate")) && !StringHelpers.mj(QBXML.QC("JobEndDate")))
 Actions.Hf("jobenddate", QBXML.QC("JobEndDate"));
 if ((count == 0) || fields.Contains("JobDescription"))
 Actions.Hf("jobdescription", QBXML.QC("JobDescription"));
 if ((count == 0) || fields.Contains("JobTypeName"))
 Actions.Hf("jobtype", QBXML.QC("JobTypeName"));
 if ((count == 0) || fields.Contains("JobTypeId"))
 Actions.Hf("jobtypeid", QBXML.QC("JobTypeId"));
 }

 // Custom field values come through SetCustomFieldValues from QBXML.Qr(), the same text that
 // LogResponse logs.
 if ((count == 0) || fields.Contains("DataExtRet"))
 {
 SetCustomFieldValues(Actions, QBXML.Qr());
 }
 }

 /// <summary>
 /// Appends to the log only when logfile is set. Modes 1 and 0 log the QBXML.Qw() text with card
 /// numbers masked; any other mode logs only StringHelpers.rr(this) followed by request sent.
 /// </summary>
 protected internal void LogRequest(RequestContext3 Actions, AddMessageBuilder QBXML)
 {
 String logFile = Actions.jq("logfile");
 if (!StringHelpers.mj(logFile))
 {
 String t = "";

 if (this.GetQbxmlMode() == 1) // update
 {
 t = t + "Update request:\r\n" + MaskCardNumbers(QBXML.Qw()) + "\r\n";
 }
 else if (this.GetQbxmlMode() == 0) // add
 {
 t = t + "Add request:\r\n" + MaskCardNumbers(QBXML.Qw()) + "\r\n";
 }
 else
 {
 t = t + StringHelpers.rr(this) + " request sent\r\n";
 }

 LogManager.Q(logFile).A(2, "\r\n" + t);
 }
 }

 /// <summary>
 /// Logs the QBXML.Qr() text with card numbers masked when logfile is set. ProcessCustomerRows
 /// calls it before it reads any values.
 /// </summary>
 protected internal void LogResponse(RequestContext3 Actions, AddMessageBuilder QBXML)
 {
 String logFile = Actions.jq("logfile");
 if (!StringHelpers.mj(logFile))
 {
 LogManager.Q(logFile).A(2, "\r\nResponse:\r\n" + MaskCardNumbers(QBXML.Qr()));
 }
 }

 /// <summary>
 /// Replaces the content of every CreditCardNumber element with four asterisks, so
 /// &lt;CreditCardNumber&gt;1234&lt;/CreditCardNumber&gt; becomes
 /// &lt;CreditCardNumber&gt;****&lt;/CreditCardNumber&gt;. Content that contains a &lt; character
 /// does not match and is left as it is. Null or empty input is returned unchanged.
 /// </summary>
 private static string MaskCardNumbers(string xml)
 {
 if (string.IsNullOrEmpty(xml))
 return xml;
 return Regex.Replace(xml, "<CreditCardNumber>[^<]*</CreditCardNumber>", "<CreditCardNumber>****</CreditCardNumber>");
 }

 #endregion

 #region Class fields

 /// <summary>
 /// A static output spec of output names and descriptions, followed by the shared QbXmlBuilder
 /// credit card and job specs, the BuildAddressOutputXml results for billing and shipping, and the
 /// custom field spec. It is built once, when the class is initialized.
 /// </summary>
 public static string OutputFieldDefinitions = 
 "<output name=accountnumber                 desc='The account number of the customer.'/>" +
 "<output name=id                          desc='The unique identifier for this customer.'/>" +
 "<output name=name                        desc='The name of the customer.'/>" +
 "<output name=fullname                    desc='The full name of the customer, including parents in the form Parent:Customer.'/>" +
 "<output name=firstname                   desc='The first name of the customer.'/>" +
 "<output name=middleinitial               desc='The middle initial of the customer.'/>" +
 "<output name=salutation                  desc='A salutation, such as Mr., Mrs., etc.'/>" +
 "<output name=lastname                    desc='The last name of the customer.'/>" +
 "<output name=company                     desc='The name of the company for the customer.'/>" +
 "<output name=contact                     desc='The name of the main contact person for the customer.'/>" +
 "<output name=alternatecontact            desc='The name of an alternate contact person for the customer.'/>" +
 "<output name=printas                     desc='The name print on check. This field only works for QuickBooks Online.'/>" +
 "<output name=phone                       desc='The main telephone number for the customer.'/>" +
 "<output name=fax                         desc='The Fax number for the customer.'/>" +
 "<output name=alternatephone              desc='The alternate telephone number for the customer.'/>" +
 "<output name=email                       desc='The email address for communicating with the customer.'/>" +
 "<output name=cc                          desc='A cc email associated with the customer.'/>" +
 "<output name=classid                     desc='A reference to the class of a customer.'/>" +
 "<output name=classref                    desc='A reference to the class of a customer.'/>" +
 "<output name=notes                       desc='Notes on this customer.'/>" +
 "<output name=notesaggregate              desc='AdditionalNotesAggregate for this customer.'/>" +
 "<output name=additionalcontactinfo       desc='AdditionalContactInfo for this customer.'/>" +
 "<output name=preferreddeliverymethod     desc='The preferred delivery method of the customer.'/>" +
 "<output name=sublevel                    desc='The number of ancestors this Customer has.'/>" +
 "<output name=editsequence                desc='An identifier for this copy of the object, used for versioning.'/>" +
 "<output name=balance                     desc='The balance owned by this customer including sub-customers.'/>" + 
 "<output name=customerbalance             desc='The balance of the Customer, not including sub-customers.'/>" + 
 "<output name=parentname                  desc='This is a reference to a parent Customer.'/>" + 
 "<output name=parentid                    desc='This is a reference to a parent Customer.'/>" + 
 "<output name=preferredpaymentmethodname  desc='This is a reference to the preferred payment method for the Customer.'/>" + 
 "<output name=preferredpaymentmethodid    desc='This is a reference to the preferred payment method for the Customer.'/>" + 
 "<output name=resalenumber                desc='The resale number of the Customer, if he/she has one.'/>" + 
 "<output name=salesrep                    desc='A reference to a sales rep for the Customer.'/>" + 
 "<output name=salesrepid                  desc='A reference to a sales rep for the Customer.'/>" + 
 "<output name=isactive                    desc='Whether or not entity is active.'/>" + 
 "<output name=currencyname                desc='The name of the type of currency being used.'/>" + 
 "<output name=currencyid                  desc='The unique id of the type of currency being used.'/>" +
 "<output name=terms                       desc='A reference to terms of payment for this Customer. A typical example might be \"2% 10 Net 60\", i.e.'/>" +  
 "<output name=termsid                     desc='A reference to terms of payment for this Customer.'/>" +
 "<output name=taxcode                     desc='This is a reference to a sales tax code predefined within QuickBooks.'/>" + 
 "<output name=taxcodeid                   desc='This is a reference to a sales tax code predefined within QuickBooks.'/>" + 
 "<output name=taxitem                     desc='A sales tax item refers to a single sales tax that is collected at a specified rate and paid to a single agency.'/>"+ 
 "<output name=taxitemid                   desc='A sales tax item refers to a single sales tax that is collected at a specified rate and paid to a single agency.'/>"+ 
 "<output name=salestaxcountry             desc='Identifies the country collecting applicable sales taxes. Only available in international editons of QuickBooks.'/>" + 
 "<output name=pricelevel                  desc='Reference to a price level for the customer.'/>" + 
 "<output name=pricelevelid                desc='Reference to a price level for the customer.'/>" + 
 "<output name=creditlimit                 desc='The credit limit for this customer.'/>" + 
 "<output name=type                        desc='CustomerType refers to a predefined customer type within QuickBooks.'/>" + 
 "<output name=typeid                      desc='CustomerType refers to a predefined customer type within QuickBooks.'/>"+ 
 "<output name=timecreated                 desc='The time the customer was created.'/>"+ 
 "<output name=timemodified                desc='The time the customer was modified.'/>"+ 

 QbXmlBuilder.CreditCardOutputSpec +

 QbXmlBuilder.JobOutputSpec +

 QbXmlBuilder.BuildAddressOutputXml("billing", "Customer", "billing ")+

 QbXmlBuilder.BuildAddressOutputXml("shipping", "Customer", "shipping ")+

 QbXmlBuilder.CustomFieldOutputSpec;
 #endregion
/// <summary>
/// Holds one contact while ApplyContacts merges stored XML with caller inputs. Every field starts
/// null, so any field neither loaded nor supplied is left out by ToXml.
/// </summary>
internal sealed class ContactRecord
 {
 #region Class members
 public string ListId = null;
 public string EditSequence = null;
 public string Salutation = null;
 public string FirstName = null;
 public string MiddleName = null;
 public string LastName = null;
 public string JobTitle = null;
 public string ContactMethods = null;
 #endregion
 /// <summary>
 /// Fills only the fields whose opening tag occurs in str, and the whole load is skipped when
 /// StringHelpers.mj(str) is true. ContactMethods keeps the raw span up to &lt;/ContactsRet&gt;, so
 /// ToXml can append it unchanged.
 /// </summary>
 public void LoadFromXml(string str)
 {
 if (!StringHelpers.mj(str))
 {
 if (str.IndexOf("<ListID>") > -1)
 ListId = CustomerRequestHandler.GetXmlElement(str, "ListID");

 if (str.IndexOf("<EditSequence>") > -1)
 EditSequence = CustomerRequestHandler.GetXmlElement(str, "EditSequence");

 if (str.IndexOf("<Salutation>") > -1)
 Salutation = CustomerRequestHandler.GetXmlElement(str, "Salutation");

 if (str.IndexOf("<FirstName>") > -1)
 FirstName = CustomerRequestHandler.GetXmlElement(str, "FirstName");

 if (str.IndexOf("<MiddleName>") > -1)
 MiddleName = CustomerRequestHandler.GetXmlElement(str, "MiddleName");

 if (str.IndexOf("<LastName>") > -1)
 LastName = CustomerRequestHandler.GetXmlElement(str, "LastName");

 if (str.IndexOf("<JobTitle>") > -1)
 JobTitle = CustomerRequestHandler.GetXmlElement(str, "JobTitle");

 if (str.IndexOf("<AdditionalContactRef>") > -1)
 ContactMethods = StringHelper.O(str, str.IndexOf("<AdditionalContactRef>"), str.IndexOf("</ContactsRet>"));
 }

 }

 /// <summary>
 /// Overwrites fields with the contact inputs at index, skipping empty ones. Calling it after
 /// LoadFromXml therefore keeps stored values that the caller left blank.
 /// </summary>
 public void LoadFromData(RequestContext3 Actions, int index)
 {
 if (!StringHelpers.mj(Actions.Hv("contactid", index)))
 ListId = Actions.Hv("contactid", index);

 if (!StringHelpers.mj(Actions.Hv("contacteditsequence", index)))
 EditSequence = Actions.Hv("contacteditsequence", index);

 if (!StringHelpers.mj(Actions.Hv("contactsalutation", index)))
 Salutation = Actions.Hv("contactsalutation", index);

 if (!StringHelpers.mj(Actions.Hv("contactfirstname", index)))
 FirstName = Actions.Hv("contactfirstname", index);

 if (!StringHelpers.mj(Actions.Hv("contactmiddlename", index)))
 MiddleName = Actions.Hv("contactmiddlename", index);

 if (!StringHelpers.mj(Actions.Hv("contactlastname", index)))
 LastName = Actions.Hv("contactlastname", index);

 if (!StringHelpers.mj(Actions.Hv("contactjobtitle", index)))
 JobTitle = Actions.Hv("contactjobtitle", index);

 if (!StringHelpers.mj(Actions.Hv("contactmethods", index)))
 ContactMethods = Actions.Hv("contactmethods", index);
 }

 /// <summary>
 /// Serializes the non-empty fields in the order ListID, EditSequence, Salutation, FirstName,
 /// MiddleName, LastName, JobTitle, passing each through StringHelpers.nm, then appends
 /// ContactMethods as it is. This matches the BuildContactXml layout, so added and merged contacts
 /// have the same shape.
 /// </summary>
 public string ToXml()
 {
 string tmp = "";

 if (!StringHelpers.mj(ListId))
 tmp = tmp + "<ListID>" + StringHelpers.nm(ListId) + "</ListID>";

 if (!StringHelpers.mj(EditSequence))
 tmp = tmp + "<EditSequence>" + StringHelpers.nm(EditSequence) + "</EditSequence>";

 if (!StringHelpers.mj(Salutation))
 tmp = tmp + "<Salutation>" + StringHelpers.nm(Salutation) + "</Salutation>";

 if (!StringHelpers.mj(FirstName))
 tmp = tmp + "<FirstName>" + StringHelpers.nm(FirstName) + "</FirstName>";

 if (!StringHelpers.mj(MiddleName))
 tmp = tmp + "<MiddleName>" + StringHelpers.nm(MiddleName) + "</MiddleName>";

 if (!StringHelpers.mj(LastName))
 tmp = tmp + "<LastName>" + StringHelpers.nm(LastName) + "</LastName>";

 if (!StringHelpers.mj(JobTitle))
 tmp = tmp + "<JobTitle>" + StringHelpers.nm(JobTitle) + "</JobTitle>";

 if (!StringHelpers.mj(ContactMethods))
 tmp += ContactMethods;

 return tmp;
 }
 }
}
}
