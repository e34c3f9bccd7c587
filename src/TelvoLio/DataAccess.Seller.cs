using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the 4473 seller window (written from its callers).
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>The 4473's NFA form of that number (NFA_Forms by F4473_Id and FormNumber); null when there is none.</summary>
        public NFA_Forms_Model GetNFAFormsModel(int para_int_1, int para_int_2)
        {
            using (IDbConnection cnn = connection)
            {
                return cnn.Query<NFA_Forms_Model>("SELECT * FROM [dbo].[NFA_Forms] WHERE [F4473_Id] = @f4473Id AND [FormNumber] = @formNumber ORDER BY [id]",
                    new { f4473Id = para_int_1, formNumber = para_int_2 }).FirstOrDefault();
            }
        }

        /// <summary>The number after the last transfer number kept on the 4473's status row (Status.LastTransferNumber); 1 when none is kept.</summary>
        public int GetNextFirearmNumber(F4473 para_f4473_1)
        {
            using (IDbConnection cnn = connection)
            {
                return cnn.ExecuteScalar<int>("SELECT ISNULL(MAX([LastTransferNumber]), 0) + 1 FROM [dbo].[Status] WHERE [id] = @id", new { id = para_f4473_1.id });
            }
        }

        /// <summary>Puts the firearm on a form's pending list: a new TempFirearm row from the fields that have a column there (identity ID left to the server).</summary>
        public void InsertAvailableSN(AvailableSN_Model para_availablesn_1)
        {
            InsertModelRow("TempFirearm", "ID", para_availablesn_1);
        }

        /// <summary>Runs the lookup query with the five values bound as @para_int_1, @para_int_2 and @para_string_1..3 (as SelectAString).</summary>
        public string LookupValue(string para_string_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, string para_string_4)
        {
            return SelectAString(para_string_1, para_int_1, para_int_2, para_string_2, para_string_3, para_string_4);
        }

        /// <summary>Takes the firearm (its TempFirearm row, by ID) off the pending disposition; true when it was there.</summary>
        public bool RemoveDispositionStatus(int para_int_1)
        {
            using (IDbConnection cnn = connection)
            {
                return cnn.Execute("DELETE FROM [dbo].[TempFirearm] WHERE [ID] = @id", new { id = para_int_1 }) > 0;
            }
        }

        /// <summary>
        /// Puts the chosen serial on the 4473 whose id the caller set in FirearmId: its TempFirearm row of that form
        /// takes the serial's selected mark, or a row is added from the serial's description when the form has none.
        /// </summary>
        public void Update(AvailableSN_Model para_availablesn_1)
        {
            AvailableSN_Model sn = para_availablesn_1;
            string sql = @"IF EXISTS (SELECT 1 FROM [dbo].[TempFirearm] WHERE [current4473id] = @form AND [SerialNumber] = @serial)
    UPDATE [dbo].[TempFirearm] SET [Selected] = @selected WHERE [current4473id] = @form AND [SerialNumber] = @serial
ELSE
    INSERT INTO [dbo].[TempFirearm] ([current4473id], [SerialNumber], [Manufacturer], [Model], [Caliber], [Type], [Importer], [Country], [ATFFirearmTypeID], [DateOnBook], [DateReceived], [ReceivedFrom], [Selected])
    VALUES (@form, @serial, @manufacturer, @model, @caliber, @type, @importer, @country, @atfType, @dateOnBook, @dateReceived, @receivedFrom, @selected)";
            using (IDbConnection cnn = connection)
            {
                cnn.Execute(sql, new
                {
                    form = sn.FirearmId,
                    serial = sn.SerialNumber,
                    manufacturer = sn.Manufacturer,
                    model = sn.Model,
                    caliber = sn.Caliber,
                    type = sn.type,
                    importer = sn.ForeignImporter,
                    country = sn.country,
                    atfType = sn.ATFFirearmTypeID,
                    dateOnBook = sn.DateOnBook == DateTime.MinValue ? (DateTime?)null : sn.DateOnBook,
                    dateReceived = sn.DateReceived == DateTime.MinValue ? (DateTime?)null : sn.DateReceived,
                    receivedFrom = sn.ReceivedFrom,
                    selected = sn.Selected
                });
            }
        }
    }
}
