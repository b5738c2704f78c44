using System.Windows.Forms;

namespace RalvoRix.CA06
{
    /// <summary>
    /// Base form that hands its server calls on to an OpeBase.
    /// </summary>
    public class FrmBase : Form
    {
        private OpeBase ope = new OpeBase();

        public CoreClientParam ExecuteQueryToDataTable(CoreClientParam param, CoreInvokeType invokeType)
        {
            return ope.ExecuteQueryToDataTable(param);
        }

        public CoreClientParam ExecuteNonQuery(CoreClientParam param, CoreInvokeType invokeType)
        {
            return ope.ExecuteNonQuery(param);
        }
    }
}
