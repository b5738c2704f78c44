using System;

namespace RalvoRix.CD05
{
    /// <summary>
    /// A stored process as the process tree keeps it on a node's Tag.
    /// </summary>
    public class TreeNodeTagInfo
    {
        private string key;
        private string text;
        private string processXml;
        private string notes;

        public string Key
        {
            get { return key; }
            set { key = value; }
        }
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        public string ProcessXml
        {
            get { return processXml; }
            set { processXml = value; }
        }
        public string Notes
        {
            get { return notes; }
            set { notes = value; }
        }
    }
}
