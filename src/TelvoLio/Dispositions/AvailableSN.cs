using System.Collections.Generic;
using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The firearms in stock that can be put on a 4473, read through the program's DataAccess.
    /// </summary>
    public static class AvailableSN
    {
        public static List<AvailableSN_Model> GetListForDispositions(DataAccess data, bool showAll)
        {
            return data.GetAvailableSerials(showAll);
        }
    }
}
