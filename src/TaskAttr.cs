using System;
using System.ComponentModel;
using RalvoRix.CA06;

namespace RalvoRix.CD05
{
    /// <summary>
    /// Task step properties. NType names the assignment attribute written with Expression as its
    /// value; none writes nothing.
    /// </summary>
    public class TaskAttr : BaseClsInfo
    {

        private CoreNType nType;
        private string expression;

        [Description("")]
        [Browsable(true)]
        [Category("General")]
        public CoreNType NType
        {
            get { return nType; }
            set { nType = value; }
        }

        [Browsable(true)]
        [Category("General")]
        [Description("")]
        public String Expression
        {
            get { return expression; }
            set { expression = value; }
        }
    }
}
