using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the store's name (the transferor's name, as CreatePDF.createForm4 writes it first).
    internal static class SingletonHolder1252
    {
        public static string Invoke(Store_Model store) => store.Store_Name;
    }
}
