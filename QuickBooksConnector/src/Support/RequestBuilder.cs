namespace QuickBooksConnector
{
    /// <summary>
    /// The time tracking component the time tracking operations use (TimeTrackingRequest, TimeTrackingSearch,
    /// TimeTrackingQuery, UpdateTimeTrackingRequest, DeleteTimeTracking, through TimeTrackingRequestBase): the connector's
    /// TimeTracking record.
    /// </summary>
    internal sealed class RequestBuilder : ObjectComponent<TimeTracking>
    {
        public RequestBuilder() : base(new TimeTracking(null, new object()))
        {
        }

        // ---- connection, settings and requests ----

        public string ww(string setting) { return Config(setting); }
        public string SetIncludeRetElements(string setting) { return Config(setting); }
        public void E(string connection) { SetConnection(connection); }
        public void m(string version) { SetQbxmlVersion(version); }

        /// <summary>Adds, modifies (read first by its id) and deletes the time entry; reads the entry of the id.</summary>
        public void Add() { AddObject(); }
        public void OpenModification() { UpdateObject(); }
        public void sr() { DeleteObject(); }
        public void wj(string id) { GetObject(id); }
        public void SetTransactionId(string id) { GetObject(id); }
        public void UpdateCustomFields(string id) { GetObject(id); }
        public void LoadXml(string xml) { LoadResponse(xml); }
        public new void SetCustomField(string name, string value) { base.SetCustomField(name, value); }

        public string GetRequestXml() { return RequestXml(); }
        public string GetResponseXml() { return ResponseXml(); }

        // ---- fields ----

        public string GetTxnId() { return Value("Id"); }
        public string GetTransactionDate() { return Value("TransactionDate"); }
        public void SetTransactionDate(string value) { SetValue("TransactionDate", value); }
        public string GetEmployeeName() { return Value("EmployeeName"); }
        public void SetEmployeeName(string value) { SetValue("EmployeeName", value); }
        public string GetEmployeeId() { return Value("EmployeeId"); }
        public void SetEmployeeId(string value) { SetValue("EmployeeId", value); }
        public string GetCustomerName() { return Value("CustomerName"); }
        public void SetCustomerName(string value) { SetValue("CustomerName", value); }
        public string GetCustomerId() { return Value("CustomerId"); }
        public void SetCustomerId(string value) { SetValue("CustomerId", value); }
        public string GetServiceItemName() { return Value("ServiceItemName"); }
        public void SetServiceItemName(string value) { SetValue("ServiceItemName", value); }
        public string GetServiceItemId() { return Value("ServiceItemId"); }
        public void SetServiceItemId(string value) { SetValue("ServiceItemId", value); }
        public string GetPayrollWageItemName() { return Value("PayrollWageItemName"); }
        public void SetPayrollWageItemName(string value) { SetValue("PayrollWageItemName", value); }
        public string GetPayrollWageItemId() { return Value("PayrollWageItemId"); }
        public void SetPayrollWageItemId(string value) { SetValue("PayrollWageItemId", value); }
        public string GetDuration() { return Value("Duration"); }
        public void SetDuration(string value) { SetValue("Duration", value); }
        public string GetNotes() { return Value("Notes"); }
        public void SetNotes(string value) { SetValue("Notes", value); }

        /// <summary>The billable status: 0 empty, 1 billable, 2 not billable, 3 billed.</summary>
        public void SetBillableStatus(int status) { SetValue("BillableStatus", status.ToString()); }
        public int GetBillableStatus()
        {
            string status = Value("BillableStatus");
            return StringHelpers.mj(status) ? 0 : BillableStatusConverter.ParseBillableStatus(status);
        }
    }
}
