/*
 * Holds the settings of a decision node: the expression and language read from its element, and
 * the handler class from its handler child. All three are shown in a property grid.
 */
using System;
using System.ComponentModel;

namespace RalvoRix.CD05
{
    public class DecisionAttr : BaseClsInfo
    {

        private string lauguage;
        private string expression;
        private string handlerClass;

        /// <summary>
        /// Filled from the decision element's lang attribute. It stays null when that attribute is
        /// absent.
        /// </summary>
        [Description("")]
        [Browsable(true)]
        [Category("General")]
        public String Lauguage
        {
            get { return lauguage; }
            set { lauguage = value; }
        }

        [Browsable(true)]
        [Category("General")]
        [Description("")]
        public String Expression
        {
            get { return expression; }
            set { expression = value; }
        }
        [Description("")]
        [Browsable(true)]
        [Category("General")]
        public String HandlerClass
        {
            get { return handlerClass; }
            set { handlerClass = value; }
        }
    }
}
