/*
 * Stores the target node name from a transition element's to attribute, hidden from property
 * grids.
 */
using System;
using System.ComponentModel;

namespace RalvoRix.CD05
{
    public class Transition : BaseClsInfo
    {
        private String to;

        [Browsable(false)]
        [Description("")]
        public String To
        {
            get { return to; }
            set { to = value; }
        }
    }
}
