namespace App.Singletons
{
    // Helper call: the save of the manual 4473 record: the firearm category marks the window set from its items
    // (handgun, long gun, other; GetFirearmTypes) into the record's F4473 row.
    internal static class SingletonHolder0242
    {
        public static void Invoke(TelvoLio.DBConnect database, int formId, string handgun, string longGun, string other)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(database.connectionString))
            {
                Dapper.SqlMapper.Execute(connection, "UPDATE F4473 SET Type_of_firearm_handgun = @handgun, Type_of_firearm_long_gun = @longGun, Type_of_firearm_other_firearm = @other WHERE id = @formId",
                    new { handgun = handgun, longGun = longGun, other = other, formId = formId });
            }
        }
    }
}
