using System;
using System.Collections.Generic;
using System.Data;
using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The record calls of the electronic 4473 and export disposition windows, written from their callers over the
    /// program's data access (TelvoLio.DataAccess). Writes made while the caller's transaction is open
    /// (DataAccess.StartTransaction) run in it.
    /// </summary>
    public static class F4473_Repository
    {
        public static F4473 GetFormByID(DataAccess db, int id)
        {
            return db.GetF4473(id);
        }

        /// <summary>
        /// True when the check allows the transfer: one of proceed, later proceed, NFA exemption, permit exemption or
        /// no resolution is 1 (the rule the 4473 form fills its transfer part by, CreatePDF.create4473Form).
        /// </summary>
        public static bool IsNICS_Check_Succsessful(DataAccess db, F4473 form)
        {
            return form.Nics_Proceed == 1 || form.Nics_Later_Proceed == 1 || form.Nfa_Exempt == 1 || form.Permit_Exempt == 1 || form.Nics_No_Resolution == 1;
        }

        public static void CompleteForm(DataAccess db, int id)
        {
            db.CompleteF4473(id);
        }
    }

    /// <summary>The status row of a 4473 (table Status, keyed by the 4473's id).</summary>
    public static class status_Repository
    {
        /// <summary>The 4473's status row; a new one for that 4473 when it has none.</summary>
        public static Status_Model GetStatusByID(DataAccess db, int id)
        {
            return db.GetStatus(id) ?? new Status_Model { id = id };
        }

        public static void UpdateStatus(DataAccess db, Status_Model status)
        {
            db.SaveStatusRow(status);
        }
    }

    internal static class Sales_Repository
    {
        public static void InsertSalesRecord(DataAccess db, DateTime saleDate, int firearmId)
        {
            db.InsertSalesRecord(saleDate, firearmId);
        }
    }

    internal static class security_Repository
    {
        public static void InsertSecurityOverride(DataAccess db, int formId, int overrideType, DateTime overrideDate)
        {
            db.InsertSecurityOverride(formId, overrideType, overrideDate);
        }
    }

    internal static class TransferAddressRepository
    {
        /// <summary>Keeps each address the clerk reviewed in the multiple handgun prompt.</summary>
        public static void InsertTransferAddress(List<Multiple_Address_Model> addresses)
        {
            using (DataAccess db = new DataAccess())
            {
                foreach (Multiple_Address_Model address in addresses)
                {
                    db.InsertTransferAddress(address.Address, address.Distance, address.Percent, address.Select);
                }
            }
        }
    }

    internal static class PROC_SalesHistory_CheckIfOrphan_DataTable
    {
        /// <summary>True when the sale's 4473 is no longer stored.</summary>
        public static bool CheckIfOrphanSale(DataAccess db, int saleId)
        {
            return db.IsOrphanSale(saleId);
        }
    }

    internal static class StoreModelCollection
    {
        public static Store_Model LoadSingleStore(DataAccess db)
        {
            return db.GetStore();
        }
    }

    internal static class StatusModelCollection
    {
        /// <summary>The status rows of that status code, in id order (the forms the window lists).</summary>
        public static List<Status_Model> LoadStatus(DataAccess db, int status)
        {
            return db.GetStatusRows(status);
        }
    }

    internal static class Event_Controller
    {
        public static Event_Model cGetInformation(DataAccess db, int id)
        {
            return db.GetEventByID(id);
        }
    }

    internal static class Preference_Controller
    {
        /// <summary>A stored preference (setting) by its name.</summary>
        public static string cByFile_ID(DataAccess db, string name)
        {
            return db.GetSettingByName(name);
        }
    }

    /// <summary>The transfer receipt's reads.</summary>
    internal class DataFunctions
    {
        public DataAccess GetBusiness()
        {
            return new DataAccess();
        }

        /// <summary>The book's firearms entered on the 4473 whose id is given as text.</summary>
        public List<Firearm_Model> GetTransferredFirearms(DataAccess db, string formId)
        {
            return db.GetTransferredFirearms(Convert.ToInt32(formId));
        }

        /// <summary>The business the receipt names (DataAccess.GetBusinessInfo); the statement's selector values name nothing else.</summary>
        public DataTable GetBusinessInfo(DataAccess db, short statement, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3)
        {
            return db.GetBusinessInfo();
        }

        /// <summary>The licence image of that type (DataAccess.GetFFLImageByType).</summary>
        public FFL_Image_Model GetFFLDownload(DataAccess db, int type)
        {
            return db.GetFFLImageByType(type);
        }
    }

    /// <summary>The export window's record: the firearms entered on its 4473.</summary>
    public static class Transaction_Repository
    {
        /// <summary>Brings the 4473's firearm count up to date when the window closes.</summary>
        public static void TransactionRefresh(DataAccess db, int formId)
        {
            db.RefreshFirearmCount(formId);
        }

        public static List<TempFirearm_Model> TransactionFIDGet(DataAccess db, int formId)
        {
            return db.GetTempFirearmsByID(formId);
        }

        /// <summary>Enters the scanned serial on the 4473; true when it was taken.</summary>
        public static bool TransactionFirearmAdd(DataAccess db, int formId, string serialNumber)
        {
            return db.InsertTempFirearm(formId, serialNumber);
        }
    }

    /// <summary>The export rows of a disposition to export.</summary>
    public static class Exports
    {
        public static void Insert(DataAccess db, Export_Model export)
        {
            db.InsertExport(export);
        }
    }

    /// <summary>The lock a window holds on the 4473 it edits.</summary>
    internal static class FormLocking
    {
        public static void Unlock(DataAccess db, int formId)
        {
            db.ReleaseFormLock(formId);
        }
    }

    /// <summary>The export window's numbers.</summary>
    internal static class Enums
    {
        internal static class PaymentMethod
        {
            public const int Cash = 0;
        }

        internal static class FIDType
        {
            /// <summary>A record not saved yet (the window's record id before its first save).</summary>
            public const int New = 0;
        }
    }
}
