/*
 * Builds the data model for a printed transfer report by copying fields from the form4473 and
 * store fields and from two records looked up in the database. The one method, BuildReport, opens
 * a DataAccess only long enough to fetch the event for form4473.Event_ID and one preference
 * string. It then copies the buyer, license, ID and NICS fields into a new Multiple_Report_Model.
 * Name and address lines are built by joining parts with separator strings from DefaultValues.
 * form4473 and store must be set before the call, since both are dereferenced without checks.
 */
using App.Payments.Receipts;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio.Core;
using TelvoLio.Models;
using TelvoLio.Utility;
using Microsoft.Reporting.WinForms;
using System;
using System.Windows.Forms;

namespace TelvoLio.Dispositions {
    public partial class Electronic4473 : UserControl {
        /// <summary>
        /// include_Transfer sets Transfer_Occurred directly, but Transfer_Date is only set when
        /// transferDate_Raw also parses.
        /// </summary>
        private Multiple_Report_Model BuildReport(bool include_Transfer, string transferDate_Raw) {
            DateTime transferDate = default;

            Multiple_Report_Model reportModel = new Multiple_Report_Model();
            Event_Model @event;
            string preference_Value;
            string[] splitPreference;
            // Both lookups share one connection, which is disposed at the end of the block;
            // everything after it works only on the returned values.
            using (DataAccess data_Access = new DataAccess()) {
                @event = Event_Controller.cGetInformation(data_Access, form4473.Event_ID);
                preference_Value = Preference_Controller.cByFile_ID(data_Access, DefaultValues.Get(52543));
            }

            reportModel.Buyer_Last_Name = form4473.Buyer_Last_Name;
            // When there is a suffix, it goes right after the last name with its own separator,
            // ahead of the first and middle names.
            if (String.IsNullOrWhiteSpace(form4473.Buyer_Suffix)) {
                reportModel.Buyer_Full_Name = form4473.Buyer_Last_Name + DefaultValues.Get(1269) + form4473.Buyer_First_Name + DefaultValues.Get(1269) + form4473.Buyer_Middle_Name;
            } else {
                reportModel.Buyer_Full_Name = form4473.Buyer_Last_Name + DefaultValues.Get(1266) + form4473.Buyer_Suffix + DefaultValues.Get(1269) + form4473.Buyer_First_Name + DefaultValues.Get(1269) + form4473.Buyer_Middle_Name;
            }

            reportModel.Buyer_Full_Address = form4473.Buyer_Address + DefaultValues.Get(17249) + form4473.Buyer_City + DefaultValues.Get(1269) + form4473.Buyer_County + DefaultValues.Get(1269) + form4473.Buyer_State + DefaultValues.Get(1266) + form4473.Buyer_Zip_Code;

            string buyer_Sex = form4473.Buyer_Sex;
            // A sex value that matches none of the three codes leaves Buyer_Sex at the model's
            // initial value rather than copying the raw input.
            if (buyer_Sex == DefaultValues.Get(52558)) {
                reportModel.Buyer_Sex = DefaultValues.Get(25338);
            } else if (buyer_Sex == DefaultValues.Get(52561)) {
                reportModel.Buyer_Sex = DefaultValues.Get(25347);
            } else if (buyer_Sex == DefaultValues.Get(14951)) {
                reportModel.Buyer_Sex = DefaultValues.Get(33625);
            }

            reportModel.Buyer_Height = form4473.Buyer_Height;
            reportModel.Buyer_Weight = form4473.Buyer_Weight;
            reportModel.Buyer_Birth_Date = form4473.Buyer_Birth_Date;
            // A non-blank birth country takes precedence and has a fixed string appended; the
            // birth state is used only when the country is blank.
            reportModel.Buyer_Birth_Place = !String.IsNullOrWhiteSpace(form4473.Buyer_Birth_Country) ? form4473.Buyer_Birth_Country + DefaultValues.Get(52564) : form4473.Buyer_Birth_State;
            reportModel.Buyer_Ethnicity = form4473.Buyer_Ethnicity;

            reportModel.FFL_License_Number = store.License_Number;
            // Address_2 is added as its own segment only when it is non-blank, so an empty second
            // line adds no extra separator.
            if (String.IsNullOrWhiteSpace(store.Address_2)) {
                reportModel.FFL_Full_Address = store.Name + DefaultValues.Get(17249) + store.Address_1 + DefaultValues.Get(17249) + store.City + DefaultValues.Get(48191) + store.State + DefaultValues.Get(1266) + store.Zip_Code;
            } else {
                reportModel.FFL_Full_Address = store.Name + DefaultValues.Get(17249) + store.Address_1 + DefaultValues.Get(17249) + store.Address_2 + DefaultValues.Get(17249) + store.City + DefaultValues.Get(48191) + store.State + DefaultValues.Get(1266) + store.Zip_Code;
            }

            // @event is used without a null check, so the lookup must return a record.
            if (String.IsNullOrWhiteSpace(@event.Address_2)) {
                reportModel.Event_Full_Address = @event.Name + DefaultValues.Get(17249) + @event.Address_1 + DefaultValues.Get(17249) + @event.City + DefaultValues.Get(1266) + @event.State + DefaultValues.Get(1269) + @event.Zip_Code;
            } else {
                reportModel.Event_Full_Address = @event.Name + DefaultValues.Get(17249) + @event.Address_1 + DefaultValues.Get(17249) + @event.Address_2 + DefaultValues.Get(17249) + @event.City + DefaultValues.Get(1266) + @event.State + DefaultValues.Get(1269) + @event.Zip_Code;
            }

            // The preference is split on one character, and each part is then picked by an index
            // read at run time. A null preference, or too few parts, throws here or on the
            // indexing below.
            splitPreference = preference_Value.Split(new char[] { (char)ConstantResolver.ReadInt32(17428) });
            reportModel.Contact_Name = splitPreference[ConstantResolver.ReadInt32(17432)].Trim();
            // Only the contact name is trimmed. If the tested part is blank, a four-part address
            // is built that skips it; otherwise all five parts are joined.
            if (String.IsNullOrWhiteSpace(splitPreference[ConstantResolver.ReadInt32(17436)].Trim())) {
                reportModel.Contact_Address = splitPreference[ConstantResolver.ReadInt32(17448)] + DefaultValues.Get(1269) + splitPreference[ConstantResolver.ReadInt32(17460)] + DefaultValues.Get(1269) + splitPreference[ConstantResolver.ReadInt32(17472)] + DefaultValues.Get(1266) + splitPreference[ConstantResolver.ReadInt32(17484)];
            } else {
                reportModel.Contact_Address = splitPreference[ConstantResolver.ReadInt32(17496)] + DefaultValues.Get(1269) + splitPreference[ConstantResolver.ReadInt32(17508)] + DefaultValues.Get(1269) + splitPreference[ConstantResolver.ReadInt32(17520)] + DefaultValues.Get(1269) + splitPreference[ConstantResolver.ReadInt32(17532)] + DefaultValues.Get(1266) + splitPreference[ConstantResolver.ReadInt32(17544)];
            }

            reportModel.Buyer_ID_Document_Description = form4473.Buyer_ID_Document_Description;
            reportModel.Buyer_ID_Issuing_Authority = form4473.Buyer_ID_Issuing_Authority;
            reportModel.Buyer_ID_Number = form4473.Buyer_ID_Number;
            reportModel.Buyer_ID_Issue_Date = form4473.Buyer_ID_Issue_Date;
            reportModel.Buyer_ID_Expiration_Date = form4473.Buyer_ID_Expiration_Date;
            reportModel.Buyer_ID_Does_Not_Expire = form4473.Buyer_ID_Does_Not_Expire;

            reportModel.Transfer_Occurred = include_Transfer;
            // If the string is empty or cannot be parsed, Transfer_Date is left as the model set
            // it, even when include_Transfer is true.
            if (DateTime.TryParse(transferDate_Raw, out transferDate)) {
                // If the date parses but include_Transfer is false, the date is cleared to null,
                // so it is never printed without a transfer.
                reportModel.Transfer_Date = include_Transfer ? transferDate : null;
            }

            reportModel.NICS_Transaction_Number = form4473.NICS_Transaction_Number;
            reportModel.NICS_Response = form4473.NICS_Response;
            reportModel.Note = form4473.Note;

            return reportModel;
        }
    }
}
