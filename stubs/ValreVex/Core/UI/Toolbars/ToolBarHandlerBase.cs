// Stand-in for ValreVex.Core.UI.Toolbars.ToolBarHandlerBase (tool-click dispatch by tool key).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace ValreVex.Core.UI.Toolbars
{
    /// <summary>
    /// Marks a public method (object sender, ToolClickEventArgs e) of a
    /// <see cref="ToolBarHandlerBase{TForm}"/> as the handler of the tool with the given key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ToolBarHandlerAttribute : Attribute
    {
        public ToolBarHandlerAttribute(string toolKey)
        {
            ToolKey = toolKey;
        }

        public string ToolKey { get; }
    }

    /// <summary>
    /// Binds a form to its toolbars manager: a click on a tool calls <see cref="BeforeToolClick"/>,
    /// then the handler for the tool's key (a method marked [ToolBarHandler(key)] or a delegate given
    /// to <see cref="RegisterToolbarHandler"/>, the later one winning), then <see cref="Toggle"/>
    /// (unless the handler disposed the form). Tools without a handler are ignored.
    /// </summary>
    public abstract class ToolBarHandlerBase<TForm> where TForm : Form
    {
        private readonly Dictionary<string, ToolClickEventHandler> m_handlers = new Dictionary<string, ToolClickEventHandler>();

        protected ToolBarHandlerBase(TForm myForm, UltraToolbarsManager myToolBar)
        {
            MyForm = myForm;
            MyToolBar = myToolBar;

            foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                foreach (ToolBarHandlerAttribute attribute in method.GetCustomAttributes(typeof(ToolBarHandlerAttribute), true))
                {
                    m_handlers[attribute.ToolKey] = (ToolClickEventHandler)Delegate.CreateDelegate(typeof(ToolClickEventHandler), this, method);
                }
            }

            myToolBar.ToolClick += OnToolClick;
        }

        protected TForm MyForm { get; }

        protected UltraToolbarsManager MyToolBar { get; }

        /// <summary>
        /// Sets the tools' enabled and visible state from the form's state.
        /// </summary>
        public abstract void Toggle();

        /// <summary>
        /// Runs before every handled tool click.
        /// </summary>
        protected virtual void BeforeToolClick()
        {
        }

        protected void RegisterToolbarHandler(string toolKey, ToolClickEventHandler handler)
        {
            m_handlers[toolKey] = handler;
        }

        private void OnToolClick(object sender, ToolClickEventArgs e)
        {
            ToolClickEventHandler handler;
            if (!m_handlers.TryGetValue(e.Tool.Key, out handler))
            {
                return;
            }

            BeforeToolClick();
            handler(sender, e);
            if (!MyForm.IsDisposed)
            {
                Toggle();
            }
        }
    }
}
