/*
 * Converts a billable status between its text form and the integer codes 0 to 3. Anything outside
 * that set throws a code "500" error from ErrorFactory. Parsing ignores case, while formatting
 * always emits upper case, so "NotBillable" parses to 2 and formats back as "NOTBILLABLE".
 */
namespace QuickBooksConnector
{
    using System;

    internal sealed class BillableStatusConverter {
        public static int ParseBillableStatus(string str) {
            int status;
            // -1 marks no match. It is never returned, because the check below throws first.
            status = -1;
            // Each branch lowercases the input before comparing, so "BILLABLE", "Billable" and
            // "billable" all give 1.
            if (str.ToLower().Equals("empty")) {
                status = 0;
            }
            else if (str.ToLower().Equals("billable")) {
                status = 1;
            }
            else if (str.ToLower().Equals("notbillable")) {
                status = 2;
            }
            else if (str.ToLower().Equals("hasbeenbilled")) {
                status = 3;
            }
            if (status == -1) {
                throw ErrorFactory.CreateError("500", "Invalid BillableStatus value [{0}].", new object[] {
                    str
                });
            }
            return status;
        }
        public static string FormatBillableStatus(int status) {
            string str;
            str = "";
            if (status == 0) {
                str = "EMPTY";
            }
            else if (status == 1) {
                str = "BILLABLE";
            }
            else if (status == 2) {
                str = "NOTBILLABLE";
            }
            else if (status == 3) {
                str = "HASBEENBILLED";
            }
            // The empty string doubles as the no-match marker, so any status other than 0 to 3,
            // such as 4 or -1, reaches the throw.
            if (str.Equals("")) {
                throw ErrorFactory.CreateError("500", "Invalid BillableStatus value [{0}].", new object[] {
                    status
                });
            }
            return str;
        }
    }
}
