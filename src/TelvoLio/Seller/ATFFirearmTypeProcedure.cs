using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>The ATF firearm types, ordered by their full description.</summary>
    internal static class ATFFirearmTypeProcedure
    {
        public static List<ATFFirearmType_Model> ReadByFullDescription(DataAccess dataAccess)
        {
            return ATFFirearmType_Model.GetAll(dataAccess).OrderBy(t => t.FirearmType).ToList();
        }
    }
}
