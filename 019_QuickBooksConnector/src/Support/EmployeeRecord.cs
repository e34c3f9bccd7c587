namespace QuickBooksConnector
{
    /// <summary>The employee component the employee operations use: the connector's Employee record.</summary>
    internal sealed class EmployeeRecord : ObjectComponent<Employee>
    {
        public EmployeeRecord() : base(new Employee(null, new object()))
        {
        }

        public string Kz(string setting) { return Config(setting); }
        public void Ky(string connection) { SetConnection(connection); }
        public void KP(string version) { SetQbxmlVersion(version); }
    }
}
