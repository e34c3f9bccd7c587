using System;

namespace TelvoLio.Models
{
    /// <summary>
    /// One row of the users table (usp_GetUsers, usp_GetUserByUsername, usp_GetUserByID).
    /// </summary>
    public class User_Model
    {
        public int id { get; set; }
        public int UserId { get { return id; } set { id = value; } }
        public string user_name { get; set; }
        public string password { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string FullName { get; set; }
        public int role { get; set; }
        public int active { get; set; }
    }
}
