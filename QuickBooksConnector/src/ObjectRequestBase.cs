/*
 * Turns numbered request inputs into QuickBooks qbXML add or modify requests and returns the
 * results to the caller's request context. ObjectRequestBase holds the shared RequestContext3,
 * which AttachRequest must set before any other member runs. It rewrites property paths to Add or
 * Mod names from GetQbxmlMode, builds a name tree with InsertPath and FindChild, and emits one XML
 * fragment per top-level object with BuildRequestXml. GenericAddRequest runs these steps in order:
 * connection settings, the raw-XML shortcut, properties, logging, then send or save.
 * AccountAddRequest follows the same send-or-save pattern through AccountRequestBase helpers.
 */
using System;
using System.Collections.Generic;

using QuickBooksConnector;

namespace QuickBooksConnector {
	internal class ObjectRequestBase : QbXmlBuilder {
/// <summary>
/// Returns true only when "rawxml" is non-empty; callers then skip property building and return the
/// raw response.
/// </summary>
protected internal bool ApplyRequestHeader(QbXmlDocument request){
	bool result = false;
	request.r(Request.jq("objectname"));
	request.y(Request.jq("objecttype"));
	string rawxml = Request.jq("rawxml");
	bool isSet = (rawxml != null) &&
 !rawxml.Equals("");
	if ( isSet) {
		request.l(rawxml);
		result = true;
	}
	return (result);
}
protected internal void BuildProperties(QbXmlDocument request){
	int propertyCount = Request.jU("property");
	int valueCount = Request.jU("propertyvalue");
	int typeCount = Request.jU("propertytype");
	// Types are optional, so only the first typeCount properties are converted, but every property
	// needs a value.
	if ( propertyCount != valueCount) {
		throw ErrorFactory.CreateError("500", "The count of property and propertyvalue doesn't match!", new object[0]);
	}
	XmlTree list = new XmlTree();
	list.Add("Root");
	for ( int i=0; i<propertyCount; i++){
		string pn = Request.Hv("property", i);
		string pv = StringHelpers.nm(Request.Hv("propertyvalue", i));
		if ( i < typeCount) {
			pv = this.ConvertPropertyValue(pn, pv, Request.Hv("propertytype", i));
		}
		// Mode 0 maps Ret names to Add and mode 1 to Mod, for example "CustomerRet_Name" becomes
		// "CustomerAdd_Name" in mode 0. PriceLevelPerItem entries always take Add_ and simply drop
		// Ret before '#'.
		if ( GetQbxmlMode() == 0) {
			if ( pn.StartsWith("PriceLevelPerItem")) {
				pn = pn.Replace("Ret_", "Add_").Replace("Ret#", "#");
			}
			else {
				pn = pn.Replace("Ret_", "Add_").Replace("Ret#", "Add#");
			}
			if ( pn.EndsWith("Ret")) {
				pn = StringHelper.O(pn, 0, pn.Length - 3) + "Add";
			}
		}
		else if ( GetQbxmlMode() == 1) {
			if ( pn.StartsWith("PriceLevelPerItem")) {
				pn = pn.Replace("Ret_", "Add_").Replace("Ret#", "#");
			}
			else {
				pn = pn.Replace("Ret_", "Mod_").Replace("Ret#", "Mod#");
			}
			if ( pn.EndsWith("Ret")) {
				pn = StringHelper.O(pn, 0, pn.Length - 3) + "Mod";
			}
		}
		// The split on "_" gives the path segments, so "CustomerAdd_BillAddress_City" becomes
		// three nested nodes.
		string[] props = StringHelpers.af(pn, "_");
		this.InsertPath(list, props, 0, pv);
	}
	this.BuildRequestXml(request, list, 0);
}
protected internal string ConvertPropertyValue(string property, string value, string type){
	if ( type.ToUpper().Equals("DATE")) {
		try {
			// A value that fails to parse is left as given.
			value = DateConverter.A(value).Z("yyyy-MM-dd");
		}
		catch( System.Exception ) {
		}
	}
	else if ( type.ToUpper().Equals("DOUBLE")) {
		// Pads or trims to two decimals: "12,5" becomes "12.5", dot at 2 and length 4, giving
		// "12.50"; "7" becomes "7.00". Longer fractions go through StringHelper.O with end comma +
		// 3.
		value = value.Replace(",", ".");
		int comma = value.IndexOf('.');
		if ( comma < 0) {
			value = value + ".00";
		}
		else if ( value.Length == comma + 1) {
			value = value + "00";
		}
		else if ( value.Length == comma + 2) {
			value = value + "0";
		}
		else if ( value.Length > comma + 3) {
			value = StringHelper.O(value, 0, comma + 3);
		}
	}
	else if ( type.ToUpper().Equals("BOOLEAN")) {
		if ( StringHelpers.V(value, false)) {
			value = "true";
		}
		else {
			value = "false";
		}
	}
	else if ( type.ToUpper().Equals("AGGREGATE")) {
		// A '#' suffix is dropped so "Line#2" looks for <Line> tags. The start offset, plus
		// property.Length + 2, skips the '<' and '>' of the opening tag, and e is where the
		// closing tag begins.
		int i = property.IndexOf("#");
		if ( i > -1) {
			property = StringHelper.O(property, 0, i);
		}
		int b = value.IndexOf("<" + property + ">");
		int e = value.IndexOf("</" + property + ">");
		if ( b > -1 && e > -1) {
			value = StringHelper.O(value, b + property.Length + 2, e);
		}
		if ( GetQbxmlMode() == 0) {
			value = value.Replace("Ret>", "Add>");
		}
		else if ( GetQbxmlMode() == 1) {
			value = value.Replace("Ret>", "Mod>");
		}
	}
	return (value);
}
/// <summary>
/// At depth 0 each top-level child gets its own builder and is handed to request.y under its name
/// without the '#' suffix. Depth 1 emits bare content, and deeper nodes wrap their content in tags.
/// </summary>
private string BuildRequestXml(QbXmlDocument request, XmlTree list, int d){
	XmlBuilder output = new XmlBuilder();
	string container = (string)list.S(0);
	// "Line#2" becomes "Line", so numbered siblings share one element name.
	int i = container.IndexOf("#");
	if ( i > 0) {
		container = StringHelper.O(container, 0, i);
	}
	if ( d > 1) {
		output.XI("<");
		output.XI(container);
		output.XI(">");
	}
	for ( int j=1; j<list.x(); j++){
		if ( d == 0) {
			output = new XmlBuilder();
		}
		if ( list.S(j) is XmlTree) {
			output.XI(this.BuildRequestXml(request, (XmlTree)list.S(j), d + 1));
		}
		else {
			output.XI(list.S(j));
		}
		if ( d == 0) {
			// At this depth every child is read as an XmlTree.
			container = (string)((XmlTree)list.S(j)).S(0);
			i = container.IndexOf("#");
			if ( i > 0) {
				container = StringHelper.O(container, 0, i);
			}
			request.y(container, output.ToString());
		}
	}
	if ( d > 1) {
		output.XI("</");
		output.XI(container);
		output.XI(">");
	}
	return (output.ToString());
}
/// <summary>
/// Walks ps from index i and reuses a child with the same name or creates one. Only the last
/// segment stores vl.
/// </summary>
private void InsertPath(XmlTree t, string[] ps, int i, string vl){
	string p = ps[i];
	XmlTree bNode;
	int bIdx = FindChild(t, p);
	if ( bIdx > 0) {
		bNode = (XmlTree)t.S(bIdx);
	}
	else {
		bNode = new XmlTree();
		bNode.Add(p);
		// A new numbered node such as "Line#3" is placed right after the last existing "Line#"
		// sibling, so numbered entries stay grouped. With no such sibling, bIdx becomes 1 and the
		// node is appended.
		int ih = p.IndexOf("#");
		if ( ih > 0) {
			string npth = StringHelper.O(p, 0, ih);
			bIdx = FindChild(t, npth + "#") + 1;
		}
		if ( i == ps.Length - 1) {
			bNode.Add(vl);
			if ( bIdx > 1) {
				t.x(bIdx, bNode);
			}
			else {
				t.Add(bNode);
			}
			return ;
		}
		else {
			if ( bIdx > 1) {
				t.x(bIdx, bNode);
			}
			else {
				t.Add(bNode);
			}
		}
	}
	this.InsertPath(bNode, ps, i + 1, vl);
}
/// <summary>
/// Scans from the last child down to index 1, because index 0 holds the node's own name. A name
/// ending in "#" matches by prefix, any other name only exactly, and 0 means no match.
/// </summary>
private int FindChild(XmlTree parent, string cd){
	for ( int i=parent.x() - 1; i>0; i--){
		if ( parent.S(i) is XmlTree) {
			XmlTree child = (XmlTree)parent.S(i);
			if ( child.x() > 0) {
				string cm = (string)child.S(0);
				if ( (cd.EndsWith("#") &&
 cm.StartsWith(cd)) || cm.Equals(cd)) {
					return (i);
				}
			}
		}
	}
	return (0);
}
protected internal void LogRequestPayload(RequestContext3 rexec, QbXmlDocument request){
	string logFile = rexec.jq("logfile");
	bool check = StringHelpers.mj(logFile);
	// Modes 0 and 1 log the full request text; any other mode logs only a line naming this object.
	if ( !check) {
		check = GetQbxmlMode() == 1;
		if ( check) {
			LogManager.Q(logFile).A(2, "[Request]\r\n" + request.F());
		}
		else {
			check = GetQbxmlMode() == 0;
			if ( check) {
				LogManager.Q(logFile).A(2, "[Request]\r\n" + request.F());
			}
			else {
				string content = StringHelpers.rr(this) + " request sent.\r\n";
				LogManager.Q(logFile).A(2, "[Request]\r\n" + content);
			}
		}
	}
}
protected internal void WriteResponse(string value, QbXmlDocument request, bool rawxmlmode){
	if ( rawxmlmode) {
		// Raw mode returns the unparsed request.r() text under "RawXMLResponse".
		Request.Hf("RawXMLResponse", request.r());
		Request.XU();
	}
	else {
		XmlPathNavigator respparser = new XmlPathNavigator();
		respparser.Q(true);
		respparser.QH("CacheContent=true");
		// Each request entry is parsed from "/" and its aggregates are flattened from the root
		// element, with one Request.XU() per entry.
		for ( int i=0; i<request.O(); i++){
			respparser.Qy(request.x(i));
			respparser.QL("/");
			this.FlattenAggregates(Request, respparser, "/" + respparser.T());
			Request.XU();
		}
	}
}
protected internal void AttachRequest(RequestContext3 rexec){
	Request = rexec;
}
/// <summary>
/// Shared by every member above; null until AttachRequest runs.
/// </summary>
protected internal RequestContext3 Request;
	}
	internal class GenericAddRequest : ObjectRequestBase, IRequest {
public void Execute(RequestContext3 rexec){
	this.AttachRequest(rexec);
	QbXmlDocument request = new QbXmlDocument();
	this.ApplyConnectionSettingsToDocument(Request, request);
	// A true result means rawxml was given, so the raw response is written and no properties are
	// built.
	bool isNotDone = this.ApplyRequestHeader(request);
	if ( isNotDone) {
		this.WriteResponse("Object added successfully.", request, true);
		return ;
	}
	this.BuildProperties(request);
	this.LogRequestPayload(Request, request);
	// Either sends the request and writes the parsed response, or saves the full request XML
	// through SaveRequestXmlToFile.
	if ( StringHelpers.mj(Request.jq("writetofile"))) {
		request.P();
		this.WriteResponse("Object added successfully.", request, false);
	}
	else {
		request.V("FullRequest=True");
		this.SaveRequestXmlToFile(Request, request.F());
	}
}
public string Describe(){
	XmlBuilder xmlstr = new XmlBuilder();
	xmlstr.XI("<rsb:info                          desc='Generic add, applicable to all objects in your Quickbooks account.'>");
	xmlstr.XI(QbXmlBuilder.NamespaceDeclaration);
	xmlstr.XI(QbXmlBuilder.CommonInputSpec);
	xmlstr.XI(QbXmlBuilder.WriteToFileInputSpec);
	xmlstr.XI("<rsb:input name=objectname    desc='The name of the object being added. It must be exactly as found in the QuickBooks SDK documentation. For instance: Customer, ItemService etc.'/>" +
"<rsb:input name=objecttype    desc='The type of the object being added. List for list items, or Txn for transaction items. Note that the name of the object Id property determines the object type: List items have a ListID property, and transaction items have a TxnID property.' Values='List, Txn' def='List'/>");
	xmlstr.XI("<rsb:input  name=property#         desc='The name of the property to be added.' />" +
"<rsb:input  name=propertyvalue#    desc='The value of the property to be added.' />" +
"<rsb:input  name=propertytype#     desc='The type of the property to update.' values='string,date,datetime,double,integer,boolean,aggregate' default='string'/>" +
"<rsb:input  name=rawxml            desc='The raw xml to send to Quickbooks processor. If the rawxml is set, the other properties will be ignored and the output will be the unparsed response xml. ' />" +
"<rsb:output name=output:*          desc='The output properties.'/>" +
"</rsb:info>");
	string back = xmlstr.ToString();
	return (back);
}
/// <summary>
/// Mode 0 selects Add naming in BuildProperties and ConvertPropertyValue.
/// </summary>
protected internal override int GetQbxmlMode(){
	int saMode = 0;
	return (saMode);
}
	}
	internal class AccountAddRequest : AccountRequestBase, IRequest {
public void Execute(RequestContext3 rexec){
	AccountDeleteRequest quickbooks = new AccountDeleteRequest();
	try {
		this.ApplyConnectionSettingsToAccountDelete(rexec, quickbooks);
		// This 500 error, like every other exception here, is rethrown as an AdapterException.
		if ( StringHelpers.mj(rexec.jq("name"))) {
			throw ErrorFactory.CreateError("500", "Account name is missing.", new object[0]);
		}
		ReadAccountFields(rexec, quickbooks);
		LogRequest(rexec, quickbooks);
		if ( StringHelpers.mj(rexec.jq("writetofile"))) {
			quickbooks.JJ();
			BuildResponse(rexec, quickbooks);
		}
		else {
			quickbooks.ps("FullRequest=True");
			this.SaveRequestXmlToFile(rexec, quickbooks.V());
		}
	}
	catch ( System.Exception e) {
		throw new AdapterException(e);
	}
}
public string Describe(){
	XmlBuilder xmlstr = new XmlBuilder();
	xmlstr.XI("<rsb:info                   desc='Adds an Account in QuickBooks.'>");
	xmlstr.XI(QbXmlBuilder.NamespaceDeclaration);
	xmlstr.XI(QbXmlBuilder.CommonInputSpec);
	xmlstr.XI(QbXmlBuilder.WriteToFileInputSpec);
	xmlstr.XI(AccountRequestBase.InputSpec);
	xmlstr.XI(AccountRequestBase.OutputSpec);
	xmlstr.XI("</rsb:info>");
	string back = xmlstr.ToString();
	return (back);
}
/// <summary>
/// Mode 0 marks this as an add request.
/// </summary>
protected internal override int GetQbxmlMode(){
	int saMode = 0;
	return (saMode);
}
	}
}
