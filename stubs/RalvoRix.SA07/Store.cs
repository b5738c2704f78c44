// Stand-in for the RalvoRix.SA07 application server and the workflow engine behind it, which
// cannot be had here. It runs in process and keeps every table in one XML file: the path comes
// from the SA07_STORE environment variable, default SA07.xml in the working folder.
//   PROCESS    ID, NAME, CONTENT, NOTES                           the designer's processes
//   DEPLOYMENT NAME, CONTENT                                      deployed definitions
//   HISTORY    INSTANCEID, ACTIVITYNAME, BEGINDATE, ENDDATE, TRANSITIONNAME   engine history
//   INSTANCE   ID, STATE                                          engine instance state
using System;
using System.Data;
using System.IO;

namespace RalvoRix.SA07
{
    internal static class Store
    {
        public static string Path
        {
            get { return Environment.GetEnvironmentVariable("SA07_STORE") ?? "SA07.xml"; }
        }

        public static DataSet Load()
        {
            DataSet ds = new DataSet("SA07");
            AddTable(ds, "PROCESS", "ID", "NAME", "CONTENT", "NOTES");
            AddTable(ds, "DEPLOYMENT", "NAME", "CONTENT");
            AddTable(ds, "HISTORY", "INSTANCEID", "ACTIVITYNAME", "BEGINDATE", "ENDDATE", "TRANSITIONNAME");
            AddTable(ds, "INSTANCE", "ID", "STATE");
            if (File.Exists(Path))
            {
                ds.ReadXml(Path, XmlReadMode.IgnoreSchema);
            }
            return ds;
        }

        public static void Save(DataSet ds)
        {
            ds.WriteXml(Path);
        }

        /// <summary>
        /// Removes the rows of a table whose column holds the value.
        /// </summary>
        public static void Delete(DataTable table, string column, string value)
        {
            foreach (DataRow row in table.Select())
            {
                if (row[column].ToString() == value)
                {
                    row.Delete();
                }
            }
        }

        private static void AddTable(DataSet ds, string name, params string[] columns)
        {
            DataTable table = ds.Tables.Add(name);
            foreach (string column in columns)
            {
                table.Columns.Add(column);
            }
        }
    }
}
