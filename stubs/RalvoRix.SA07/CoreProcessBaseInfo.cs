// Stand-in for the application server's process service; see Store.cs.
using System;
using System.Data;

namespace RalvoRix.SA07
{
    public class CoreProcessBaseInfo
    {
        /// <summary>
        /// Every stored process: ID, NAME, CONTENT, NOTES.
        /// </summary>
        public DataTable loadProcess()
        {
            return Store.Load().Tables["PROCESS"];
        }

        /// <summary>
        /// Stores a process under a new unique key and returns the key; the id sent is not used.
        /// </summary>
        public string saveProcess(string id, string name, string xml, string notes)
        {
            DataSet ds = Store.Load();
            DataTable table = ds.Tables["PROCESS"];
            int key = 1;
            foreach (DataRow row in table.Rows)
            {
                key = Math.Max(key, int.Parse(row["ID"].ToString()) + 1);
            }
            table.Rows.Add(key.ToString(), name, xml, notes);
            Store.Save(ds);
            return key.ToString();
        }

        public void modifyProcess(string name, string xml, string notes, string key)
        {
            DataSet ds = Store.Load();
            foreach (DataRow row in ds.Tables["PROCESS"].Rows)
            {
                if (row["ID"].ToString() == key)
                {
                    row["NAME"] = name;
                    row["CONTENT"] = xml;
                    row["NOTES"] = notes;
                }
            }
            Store.Save(ds);
        }

        public void deleteProcess(string key)
        {
            DataSet ds = Store.Load();
            Store.Delete(ds.Tables["PROCESS"], "ID", key);
            Store.Save(ds);
        }

        /// <summary>
        /// Keeps the definition as the deployed one under its name, replacing an earlier one.
        /// </summary>
        public void deployProcess(string name, string xml)
        {
            DataSet ds = Store.Load();
            Store.Delete(ds.Tables["DEPLOYMENT"], "NAME", name);
            ds.Tables["DEPLOYMENT"].Rows.Add(name, xml);
            Store.Save(ds);
        }
    }
}
