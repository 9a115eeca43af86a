/*
 * Runs a delegate on a control's UI thread. Called from another thread, it re-enters itself
 * through Invoke, which blocks, or BeginInvoke, which queues, depending on forceSynchronous. The
 * nested call runs the delegate unless the control has been disposed.
 */
using System;
using System.Windows.Forms;

public static class ControlSafeInvoker
{
    public static bool SafeInvoke(this Control uiElement, Delegate updater, bool forceSynchronous)
    {
        bool raised = false;
        if (uiElement != null)
        {
            if (uiElement.InvokeRequired)
            {
                if (forceSynchronous)
                {
                    uiElement.Invoke((MethodInvoker)delegate
                    {
                        SafeInvoke(uiElement, updater, forceSynchronous);
                    });
                }
                else
                {
                    uiElement.BeginInvoke((MethodInvoker)delegate
                    {
                        SafeInvoke(uiElement, updater, forceSynchronous);
                    });
                }
            }
            else
            {
                if (!uiElement.IsDisposed)
                {
                    updater.DynamicInvoke();
                    raised = true;
                }
            }
        }

        // True only when the delegate ran in this very call; a marshalled call returns false even
        // if the nested call runs it.
        return raised;
    }
}
