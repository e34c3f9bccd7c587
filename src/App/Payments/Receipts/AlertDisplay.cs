using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: shows a desktop alert prepared by AlertFactory.
    internal static class AlertDisplay
    {
        public static void Invoke(Action showAlert) => showAlert();
        public static void Run(Action showAlert) => showAlert();
    }
}
