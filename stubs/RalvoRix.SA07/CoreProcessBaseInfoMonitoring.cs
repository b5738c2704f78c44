// Stand-in for the application server's monitoring service; see Store.cs. History and instance
// state are written by the workflow engine; here they are read from the same store file.
using System.Collections;
using System.Data;

namespace RalvoRix.SA07
{
    public class CoreProcessBaseInfoMonitoring
    {
        /// <summary>
        /// The definition deployed under the name, in column content; no row if none.
        /// </summary>
        public DataTable queryProcessXml(string name)
        {
            DataTable result = new DataTable("DEPLOYMENT");
            result.Columns.Add("content");
            foreach (DataRow row in Store.Load().Tables["DEPLOYMENT"].Rows)
            {
                if (row["NAME"].ToString() == name)
                {
                    result.Rows.Add(row["CONTENT"]);
                }
            }
            return result;
        }

        /// <summary>
        /// Step name to its history record for the instance, and "ISEND" to the instance's state
        /// when the instance is known.
        /// </summary>
        public Hashtable queryActiveTask(string instanceId)
        {
            DataSet ds = Store.Load();
            Hashtable steps = new Hashtable();
            foreach (DataRow row in ds.Tables["HISTORY"].Rows)
            {
                if (row["INSTANCEID"].ToString() == instanceId)
                {
                    steps[row["ACTIVITYNAME"].ToString()] = new CoreHositoryBean(row["BEGINDATE"].ToString(), row["ENDDATE"].ToString(), row["TRANSITIONNAME"].ToString());
                }
            }
            foreach (DataRow row in ds.Tables["INSTANCE"].Rows)
            {
                if (row["ID"].ToString() == instanceId)
                {
                    steps["ISEND"] = row["STATE"].ToString();
                }
            }
            return steps;
        }
    }
}
