using System;
using System.Data;
using System.Reflection;

namespace RalvoRix.CA06
{
    /// <summary>
    /// Calls a server class in this process: the class named by ServerName, found in the assembly
    /// named after its namespace, and its method MethodName with ServerParams.
    /// </summary>
    public class OpeBase
    {
        public CoreClientParam ExecuteQuery(CoreClientParam param)
        {
            return Invoke(param);
        }

        public CoreClientParam ExecuteQueryToDataTable(CoreClientParam param)
        {
            return Invoke(param);
        }

        public CoreClientParam ExecuteNonQuery(CoreClientParam param)
        {
            return Invoke(param);
        }

        /// <summary>
        /// A returned DataTable fills param.SourceDataTable in place; the return value goes to
        /// ReturnObject; any failure sets ReturnCode to -1.
        /// </summary>
        private CoreClientParam Invoke(CoreClientParam param)
        {
            try
            {
                string assembly = param.ServerName.Substring(0, param.ServerName.LastIndexOf('.'));
                Type type = Type.GetType(param.ServerName + ", " + assembly, true);
                MethodInfo method = type.GetMethod(param.MethodName);
                object result = method.Invoke(Activator.CreateInstance(type), param.ServerParams);
                DataTable table = result as DataTable;
                if (table != null && param.SourceDataTable != null)
                {
                    param.SourceDataTable.Merge(table);
                }
                param.ReturnObject = result;
                param.ReturnCode = 0;
            }
            catch
            {
                param.ReturnCode = -1;
            }
            return param;
        }
    }
}
