namespace QuickBooksConnector
{
    /// <summary>The listener of the employee component: receives its warnings, status reports and trace messages.</summary>
    internal interface EmployeeData : ConnectionListener
    {
    }
}
