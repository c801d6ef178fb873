using System.Data;

namespace AccessUtils
{
    public static class AccessUtils
    {
        // The empty table of user information, a column for each user field that a device's SetUserInfo takes
        public static DataTable GenerateUserInformationTable()
        {
            // Tests compare these column names in this order; the table is always returned with no
            // rows.
            DataTable table = new DataTable("UserInformation");
            table.Columns.Add("EnrollNumber", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Password", typeof(string));
            table.Columns.Add("Privilege", typeof(int));
            table.Columns.Add("Enabled", typeof(bool));
            table.Columns.Add("CardNumber", typeof(string));
            return table;
        }
    }
}
