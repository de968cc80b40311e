/*
 * Loads students from SQL Server through a stored procedure whose rows each carry one JSON string,
 * and wraps each string in its own Students instance.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Web;

namespace SchoolDBJSON.Models
{
    public class Students
    {
        public string JSONDATA { get; set; }
        /// <summary>
        /// This runs for every instance, so each wrapper built in the loop also looks up the
        /// schoolDB connection string.
        /// </summary>
        private string connectionString = ConfigurationManager.ConnectionStrings["schoolDB"].ConnectionString;
        public Students()
        {
            JSONDATA = "";
        }
        public Students(string jsondata)
        {
            JSONDATA = jsondata;

        }
        public List<Students> FetchAllStudents()
        {
            List<Students> listOfStudents = new List<Students>();
            using (SqlConnection con = new SqlConnection(connectionString))
            {
                string cmdText = "sp_studentsListJSON";
                SqlCommand cmd = new SqlCommand(cmdText, con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                con.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                // With no rows, an empty list is returned rather than null.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        Students s = new Students();
                        // The result set needs a JSONDATA column; a database null becomes an empty
                        // string.
                        s.JSONDATA = reader["JSONDATA"].ToString();
                        listOfStudents.Add(s);
                    }
                }
            }
            return listOfStudents;
        }
    }
}
