using System.Data;

namespace RalvoRix.CA06
{
    /// <summary>
    /// One server call: the class and method to call, their arguments, and what came back.
    /// </summary>
    public class CoreClientParam
    {
        private string serverName;
        private string methodName;
        private object[] serverParams;
        private DataTable sourceDataTable;
        private int returnCode;
        private object returnObject;

        /// <summary>
        /// Full name of the server class, e.g. "RalvoRix.SA07.CoreProcessBaseInfo".
        /// </summary>
        public string ServerName
        {
            get { return serverName; }
            set { serverName = value; }
        }
        public string MethodName
        {
            get { return methodName; }
            set { methodName = value; }
        }
        public object[] ServerParams
        {
            get { return serverParams; }
            set { serverParams = value; }
        }
        /// <summary>
        /// Filled in place with the rows of a table the server returns.
        /// </summary>
        public DataTable SourceDataTable
        {
            get { return sourceDataTable; }
            set { sourceDataTable = value; }
        }
        /// <summary>
        /// -1 when the call failed.
        /// </summary>
        public int ReturnCode
        {
            get { return returnCode; }
            set { returnCode = value; }
        }
        public object ReturnObject
        {
            get { return returnObject; }
            set { returnObject = value; }
        }
    }
}
