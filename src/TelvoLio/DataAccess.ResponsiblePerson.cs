using TelvoLio.Models;
using System;
using System.Reflection;

namespace TelvoLio
{
    public partial class DataAccess
    {
        /// <summary>
        /// Stores a Form 4 responsible person in Responsible_Person: a new one (id 0) is inserted and gets its id, a
        /// stored one is updated. Errors are logged.
        /// </summary>
        public void SaveResponsiblePerson(Responsible_Person_Model person)
        {
            try
            {
                if (person.id != 0)
                {
                    UpdateModelRow("Responsible_Person", "id", person.id, person);
                }
                else
                {
                    person.id = InsertModelRow("Responsible_Person", "id", person);
                }
            }
            catch (Exception ex)
            {
                WriteEventLogEntry(ex.ToString(), MethodBase.GetCurrentMethod().Name, 1);
            }
        }
    }
}
