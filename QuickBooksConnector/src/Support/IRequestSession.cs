namespace QuickBooksConnector
{
    /// <summary>
    /// One way of talking to a local QuickBooks request processor (point of sale, older or
    /// authorized processor). SyncSession opens, uses and closes sessions through it; failures are
    /// kept as error codes that SyncSession reads after each call.
    /// </summary>
    internal interface IRequestSession
    {
        void ResetError();
        void OpenConnection(string appId, string appName);
        string GetTicket(string companyFile, int mode);
        string ProcessRequest(string ticket, string request);
        void ReleaseTicket(string ticket);
        void CloseConnection();
        string QueryStatus(string ticket);
        short GetResultCode();
        short GetErrorCount();
        string GetMessages(string ticket);
        void SetTimeout(int timeout);
        int GetTimeout();
        bool GetReadOnly();
        void SetReadOnly(bool readOnly);
        int GetUnattendedMode();
        void SetUnattendedMode(int mode);
        int GetPersonalDataPref();
        void SetPersonalDataPref(int preference);
        bool GetAuthorized();
        void SetAuthorized(bool authorized);
        void SetComputerName(string name);
        string GetComputerName();
        void SetVersion(string value);
        string GetVersion();
        bool GetPractice();
        void SetPractice(bool value);
        string GetLastErrorMessage();
        int GetLastErrorCode();
    }
}
