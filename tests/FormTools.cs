using System;
using System.Reflection;
using System.Windows.Forms;

namespace MivaDex.Tests
{
    // What the window tests use to reach a form's controls and handlers by name.
    static class FormTools
    {
        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        // Clicks a menu item, toolbar button or button.
        public static void Click(object o, string item)
        {
            object c = Get<object>(o, item);
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick(); else ((Button)c).PerformClick();
        }

        // Handlers of the context menus, whose items are clicked only while the menu is open.
        public static void Call(object o, string handler)
        {
            try
            {
                o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
