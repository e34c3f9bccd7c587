using System;

namespace QuickBooksConnector
{
  /// <summary>
  /// Closes every session that is mapped to the current connection's GUID.
  /// </summary>
  class CloseConnectionRequest : RequestProcessor, IRequest
  {
    public void Handle(RequestContext3 context)
    {
      CloseConnections(context);
    }

    /// <summary>
    ///  Executes the method. Closes the open sessions that belong to the current connection.
    /// </summary>
    /// <param name="context"> The executing request.</param>
    public void CloseConnections(RequestContext3 context)
    {
      Context = context;
      Connection = (IConnectionSettings)context.jo("connection");

      this.Parameters = context.XB();

      StringHelpers.g(context.Xp(), this.Parameters, false);

      ConnectionXmlBuilder.PopulateParameters(context, this.Parameters);

      string currentGUID = Connection.Ek();

      // Each matching id goes into the next index of connectionguid, so the sessions get indexes
      // 0, 1, 2 and so on.
      int connIdToSet = 0;
      ColumnRecord it = ColumnNameMap.m();
      while (it.Rs())
      {
        string connId = it.RG().ToString();

        if (currentGUID.Equals(ColumnNameMap.u(connId))) {
          this.Parameters.D("connectionguid", connId, connIdToSet++);
          // The entry is removed as soon as it is matched, so it is not closed a second time
          // later.
          ColumnNameMap.c(connId);
        }
      }

      ((IRequestProcessor)context).HH(new CloseConnection(), this.Parameters);
    }

    /// <summary>
    /// Returns a string containing documentation about the method.
    /// </summary>
    /// <returns>A documentation string.</returns>
    public string GetDescription()
    {
      XmlBuilder xml = new XmlBuilder();
      xml.XI("<rsb:info                     desc='Close any open connections to QuickBooks as the ADO.NET connection is closed.'>");
      xml.XI("<output name='success'        desc='Whether the test was successful or not.' />");
      xml.XI("</rsb:info>");
      return xml.ToString();
    }
  }
}
