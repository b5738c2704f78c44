/*
 * Holds the data for one node as plain get/set properties: a name, a type, a model key, and two
 * lists of keys for the starts and ends of connecting lines. The attributes on each property
 * decide what a property grid shows and what description it gives.
 */
using System;
using System.ComponentModel;
using System.Collections;
using RalvoRix.CA06;

namespace RalvoRix.CD05
{
    public class BaseClsInfo
    {
        public BaseClsInfo()
        { 
        }
        private string _name;
        /// <summary>
        /// Name is the only property marked Browsable(true), so a property grid lists it and hides
        /// G, Type, CKey and the two shape lists.
        /// </summary>
        [Description("")]
        [Browsable(true)]
        [Category("General")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _G;
        [Category("General")]
        [Description("")]
        [Browsable(false)]
        public string G
        {
            get { return _G; }
            set { _G = value; }
        }
        private CoreNodeType _type;
        [Browsable(false)]
        [Description("")]
        public CoreNodeType Type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _CKey;
        [Browsable(false)]
        [Description("存放该控件在Model中的Key值")]
        public string CKey
        {
            get { return _CKey; }
            set { _CKey = value; }
        }
        /// <summary>
        /// Both lists start empty rather than null, but their setters accept any value, including
        /// null.
        /// </summary>
        private ArrayList _Startshape = new ArrayList();
        [Description("存放线点的开始，存放该线点的key值")]
        [Browsable(false)]
        public ArrayList StartShape
        {
            get { return _Startshape; }
            set { _Startshape = value; }
        }
        private ArrayList _Endshape = new ArrayList();
        [Browsable(false)]
        [Description("存放线点的结束，存放该线点的Key值")]
        public ArrayList EndShape
        {
            get { return _Endshape; }
            set { _Endshape = value; }
        }
    }
}
