/*
 * Base for the object that builds a program's views and starts its main loop. A subclass
 * implements RunApplication and overrides InternalCreateView, while callers go through the public
 * CreateView. ShowMessage maps each MessageTyp to a Windows Forms message box, and StartExternal
 * is an empty hook that subclasses may override.
 */
using System.Windows.Forms;
using static WNClassLibrary.UnitTypeDefs;

namespace WNClassLibrary
{
    /// <summary>
    /// Creates the views of a program and runs its main loop.
    /// </summary>
    public abstract class ViewGeneratorBase
    {
        public ControllerBase Ctrl { get; set; }

        public abstract void RunApplication(object dm);

        public IViewBase CreateView(ControllerBase ctrl, int viewType)
        {
            return InternalCreateView(ctrl, viewType);
        }

        protected virtual IViewBase InternalCreateView(ControllerBase contr, int viewType)
        {
            // With this default, CreateView returns null for every view type unless a subclass
            // overrides this method.
            return null;
        }

        /// <summary>
        /// Shows a message box; false when the user declines a question.
        /// </summary>
        public virtual bool ShowMessage(string message, string caption, MessageTyp messageTyp)
        {
            // Only Question and YesNoMessage can return false, when the user answers No.
            // Information, YesOnly and any other value fall to the default OK box and return true.
            switch (messageTyp)
            {
                case MessageTyp.Error:
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                case MessageTyp.Warning:
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                case MessageTyp.Question:
                case MessageTyp.YesNoMessage:
                    return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                default:
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
            }
        }

        public virtual void StartExternal(int actionId, object actionParam)
        {
        }
    }
}
