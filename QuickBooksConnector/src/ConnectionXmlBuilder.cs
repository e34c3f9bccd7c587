/*
 * Turns the settings of the current connection into request parameters for the QuickBooks calls.
 * PopulateParameters rejects a connection that gives both url and CompanyFile. It then builds one
 * space-separated string of name="value" attributes, stores it under the conn parameter, and
 * copies several optional settings into their own parameter names. ApplyQbXmlVersion resolves the
 * qbXML version and caches it in the connection's _temp_qbxmlversion property, where later request
 * code reads it back. AppendConnectionProperty is the helper that writes each attribute fragment.
 */
using System;

namespace QuickBooksConnector
{
  class ConnectionXmlBuilder
  {
        /// <summary>
        /// Property names looked up on the connection; several of them are also written verbatim as
        /// attribute names by AppendConnectionProperty, so renaming one changes both the lookup key
        /// and the emitted attribute.
        /// </summary>
        public static string ApplicationName = "ApplicationName";
    public static string CompanyFile = "CompanyFile";
    public static string CustomFieldMode = "CustomFieldMode";
        public static string DelayAfterClose = "DelayAfterClose";

        public static string DelayAfterOpen = "DelayAfterOpen";
    public static string IncludeLineItems = "IncludeLineItems";
    public static string IncludeLinedTxns = "IncludeLinedTxns";
    public static string QBXMLVersion = "QBXMLVersion";
    public static string SimplifyAggregates = "SimplifyAggregates";
    public static string UseDefaultAddress = "UseDefaultAddress";
    public static string UseRDS = "UseRDS";
    public static string WriteToFile = "WriteToFile";
    public static string XML = "XML";

    public static void PopulateParameters(RequestContext3 context, IRequestParams parameters)
    {
      IConnectionSettings connection = (IConnectionSettings)context.jo("connection");

      //Set Connection properties
      if (!StringHelpers.mj(connection.GetConnectionProperty("url")) && !StringHelpers.mj(connection.GetConnectionProperty(CompanyFile)))
      {
        // Both url and CompanyFile passed the guard, so the request is rejected before any
        // parameter is written.
        throw ErrorFactory.CreateError("500", "You may specify only a URL or a company file. If you are using the RemoteConnector, the Company File parameter will be ignored. Set the company file in the Remote Connector.");
      }

      // The same url test picks the mode: one branch adds UseLocalConnection="true" and the other
      // adds url, user and password, so the two sets never appear together in the conn string.
      bool useLocal = StringHelpers.mj(connection.GetConnectionProperty("url"));

      XmlBuilder xml = new XmlBuilder();

      if (useLocal)
      {
        xml.XI("UseLocalConnection=\"true\" ");

        if (StringHelpers.mj(connection.GetConnectionProperty("culture")))
        {
          connection.i().n(System.Globalization.CultureInfo.CurrentCulture);
        }
      }
      else
      {
        AppendConnectionProperty(xml, connection, "url");
        AppendConnectionProperty(xml, connection, "user");
        AppendConnectionProperty(xml, connection, "password");
      }

      //Set Connection Properties
      AppendConnectionProperty(xml, connection, ApplicationName);
      AppendConnectionProperty(xml, connection, CompanyFile);
      AppendConnectionProperty(xml, connection, UseRDS);
      AppendConnectionProperty(xml, connection, "Timeout");
            AppendConnectionProperty(xml, connection, DelayAfterClose);

            AppendConnectionProperty(xml, connection, "FirewallServer");
      AppendConnectionProperty(xml, connection, "FirewallPassword");
      AppendConnectionProperty(xml, connection, "FirewallUser");
      AppendConnectionProperty(xml, connection, "FirewallPort");

      // The value is upper-cased so the match ignores case, e.g. socks5 yields FirewallType="3"; a
      // value outside the listed names adds no attribute at all.
      if (!StringHelpers.mj(connection.GetConnectionProperty("FirewallType")))
      {
        string value = connection.GetConnectionProperty("FirewallType").ToUpper();
        if (value.Equals("TUNNEL"))
        {
          xml.XI("FirewallType=\"" + 1 + "\" ");
        }
        else if (value.Equals("SOCKS4"))
        {
          xml.XI("FirewallType=\"" + 2 + "\" ");
        }
        else if (value.Equals("SOCKS5"))
        {
          xml.XI("FirewallType=\"" + 3 + "\" ");
        }
      }

      // Same pattern for the proxy scheme, e.g. digest yields ProxyAuthorization="1"; unlisted
      // schemes are dropped.
      if (!StringHelpers.mj(connection.GetConnectionProperty("ProxyAuthScheme")))
      {
        string value = connection.GetConnectionProperty("ProxyAuthScheme").ToUpper();
        if (value.Equals("BASIC"))
        {
          xml.XI("ProxyAuthorization=\"" + 0 + "\" ");
        }
        else if (value.Equals("DIGEST"))
        {
          xml.XI("ProxyAuthorization=\"" + 1 + "\" ");
        }
        else if (value.Equals("PROPRIETARY"))
        {
          xml.XI("ProxyAuthorization=\"" + 2 + "\" ");
        }
        else if (value.Equals("NONE"))
        {
          xml.XI("ProxyAuthorization=\"" + 3 + "\" ");
        }
        else if (value.Equals("NTLM"))
        {
          xml.XI("ProxyAuthorization=\"" + 4 + "\" ");
        }
      }

      // Same pattern for ProxySSL, e.g. tunnel yields ProxySSL="3"; unlisted values are dropped.
      if (!StringHelpers.mj(connection.GetConnectionProperty("ProxySSLType")))
      {
        string value = connection.GetConnectionProperty("ProxySSLType").ToUpper();
        if (value.Equals("AUTO"))
        {
          xml.XI("ProxySSL=\"" + 0 + "\" ");
        }
        else if (value.Equals("ALWAYS"))
        {
          xml.XI("ProxySSL=\"" + 1 + "\" ");
        }
        else if (value.Equals("NEVER"))
        {
          xml.XI("ProxySSL=\"" + 2 + "\" ");
        }
        else if (value.Equals("TUNNEL"))
        {
          xml.XI("ProxySSL=\"" + 3 + "\" ");
        }
      }

      AppendConnectionProperty(xml, connection, "ProxyServer");
      AppendConnectionProperty(xml, connection, "ProxyPort");
      AppendConnectionProperty(xml, connection, "ProxyUser");
      AppendConnectionProperty(xml, connection, "ProxyPassword");

      // Every fragment ends with a space, so the stored string reads like ApplicationName="App"
      // UseRDS="true" with the attributes in the order they were appended.
      parameters.Ho("conn", xml.ToString());

      Pv.D(parameters, connection);

      if (!StringHelpers.mj(connection.GetConnectionProperty("SSLCert")))
      {
        parameters.Ho("SSLServerCert", connection.GetConnectionProperty("SSLCert"));
      }

      // pagesize is always set, falling back to "500" when the PageSize property fails the guard.
      string pageSize = "500";
      if (!StringHelpers.mj(connection.GetConnectionProperty("PageSize")))
      {
        pageSize = connection.GetConnectionProperty("PageSize");
      }
      parameters.Ho("pagesize", pageSize);

      // The connection flag is lower-cased and applied only when the request's own
      // IncludeLineItems and id entries both pass the same test used on connection properties, so
      // a value in either keeps the connection flag out.
      if (!StringHelpers.mj(connection.GetConnectionProperty(IncludeLineItems)))
      {
        string flag = connection.GetConnectionProperty(IncludeLineItems).ToLower();
        if (StringHelpers.mj(parameters.Xj(IncludeLineItems)) && StringHelpers.mj(parameters.Xj("id")))
        {
          parameters.Ho("includelineitems", flag);
        }
      }

      // Same rule for IncludeLinedTxns, written under the includelinkedtxns key.
      if (!StringHelpers.mj(connection.GetConnectionProperty(IncludeLinedTxns))) 
      {
        string flag = connection.GetConnectionProperty(IncludeLinedTxns).ToLower();
        if (StringHelpers.mj(parameters.Xj(IncludeLinedTxns)) && StringHelpers.mj(parameters.Xj("id")))
        {
          parameters.Ho("includelinkedtxns", flag);
        }
      }

      // The remaining settings are copied unchanged when present, each to the parameter name
      // shown.
      if (!StringHelpers.mj(connection.GetConnectionProperty(WriteToFile)))
      {
        parameters.Ho("writetofile", connection.GetConnectionProperty(WriteToFile));
      }
      if (!StringHelpers.mj(connection.GetConnectionProperty(DelayAfterOpen)))
      {
        parameters.Ho("delayafteropen", connection.GetConnectionProperty(DelayAfterOpen));
      }
      if (!StringHelpers.mj(connection.GetConnectionProperty(UseDefaultAddress)))
      {
        parameters.Ho("UseDefaultAddress", connection.GetConnectionProperty("UseDefaultAddress"));
      }
      if (!StringHelpers.mj(connection.GetConnectionProperty(SimplifyAggregates)))
      {
        parameters.Ho("SimplifyAggregates", connection.GetConnectionProperty(SimplifyAggregates));
      }
      if (!StringHelpers.mj(connection.GetConnectionProperty("culture")))
      {
        parameters.Ho("rcculture", connection.GetConnectionProperty("culture"));
      }
    }

    public static void ApplyQbXmlVersion(RequestContext3 context, IRequestParams parameters)
    {
      IConnectionSettings connection = (IConnectionSettings)context.jo("connection");

      // A QBXMLVersion that fails the guard, or equals QBDEFAULT in any case, triggers detection
      // through QbxmlVersionProbe, and only while _temp_qbxmlversion itself fails the guard, so
      // later calls reuse the stored result.
      string version = connection.GetConnectionProperty(QBXMLVersion);
      if (StringHelpers.mj(version) || version.ToUpper().Equals("QBDEFAULT")) 
      {
        if (StringHelpers.mj(connection.GetConnectionProperty("_temp_qbxmlversion"))) {
          connection.SetConnectionProperty("_temp_qbxmlversion", new QbxmlVersionProbe().GetQbxmlVersion(context, parameters));
        }
        parameters.Ho("qbxmlversion", connection.GetConnectionProperty("_temp_qbxmlversion"));
      } else {
        // An explicit version is also copied into _temp_qbxmlversion, because QbObjectRequest
        // reads the version from there rather than from QBXMLVersion.
        connection.SetConnectionProperty("_temp_qbxmlversion", connection.GetConnectionProperty(QBXMLVersion));
        parameters.Ho("qbxmlversion", connection.GetConnectionProperty(QBXMLVersion));
      }
    }

        public static void AppendConnectionProperty(XmlBuilder xml, IConnectionSettings connection, string name)
    {
      // Writes name="value" with a trailing space so consecutive calls concatenate; the value is
      // inserted as is, with no escaping.
      if (!StringHelpers.mj(connection.GetConnectionProperty(name)))
      {
        xml.XI(name + "=\"" + connection.GetConnectionProperty(name) + "\" ");
      }
    }
  }
}
