using System;
using System.ComponentModel;

namespace RalvoRix.CD05
{
    /// <summary>
    /// End step properties, from the optional ends and state attributes; both stay null when
    /// absent.
    /// </summary>
    public class EndAttr : BaseClsInfo
    {

        private string ends;
        private string state;

        [Description("")]
        [Browsable(true)]
        [Category("General")]
        public String Ends
        {
            get { return ends; }
            set { ends = value; }
        }

        [Browsable(true)]
        [Category("General")]
        [Description("")]
        public String State
        {
            get { return state; }
            set { state = value; }
        }
    }
}
