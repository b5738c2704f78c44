/*
 * Carries the process-level name, key, version and description that UcWorkFlowPic copies from the
 * XML root element into the diagram's Tag.
 */
using System;
using System.ComponentModel;

namespace RalvoRix.CD05
{
    public class PlaneAttr : BaseClsInfo
    {

        private string version;
        private string description;
        private String key;

        public String Key
        {
            get { return key; }
            set { key = value; }
        }
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
    }
}
