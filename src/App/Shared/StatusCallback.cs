namespace App.Shared
{
    internal delegate void StatusCallback(object sender, OperationResultEventArgs e);
}
