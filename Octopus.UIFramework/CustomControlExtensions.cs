/*
 * Extension methods for running an action on a control's UI thread and for covering a control with
 * a filled label named OctopusMask. ShowMask first calls HideMask, so repeated calls leave exactly
 * one mask.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Octopus.UIFramework
{
    /// <summary>
    /// 控件扩展：跨线程调用与遮罩
    /// </summary>
    public static class CustomControlExtensions
    {
        private const string MaskName = "OctopusMask";

        public static void TryInvoke(this Control control, Action action)
        {
            // A null or disposed control is skipped without error, so the action may never run.
            if (control == null || control.IsDisposed)
            {
                return;
            }
            if (control.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the action.
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        public static void ShowMask(this Control control, string text, bool showLoading)
        {
            control.HideMask();
            var mask = new Label
            {
                Name = MaskName,
                Text = text,
                Dock = DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Cursor = showLoading ? Cursors.WaitCursor : Cursors.Default
            };
            control.Controls.Add(mask);
            mask.BringToFront();
        }

        public static void HideMask(this Control control)
        {
            // Passing false searches only direct children, which is where ShowMask adds the label.
            foreach (var mask in control.Controls.Find(MaskName, false).ToList())
            {
                control.Controls.Remove(mask);
                mask.Dispose();
            }
        }
    }
}
