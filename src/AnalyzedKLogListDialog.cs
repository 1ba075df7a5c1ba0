/*
 * Builds and shows a modal window listing the given lines, one per item, with a Close button
 * docked below. A new window is built on each call and is disposed when it closes.
 */
using System;
using System.Windows.Forms;

namespace GallaLio
{
    /// <summary>
    /// A modal read-only view of one kernel log file's analysis result lines.
    /// </summary>
    public class AnalyzedKLogListDialog
    {
        public void ShowAnalyzedKLogListDialog(string title, string[] lines)
        {
            Form prompt = new Form();
            prompt.MinimizeBox = false;
            prompt.StartPosition = FormStartPosition.CenterScreen;
            prompt.Width = 700;
            prompt.Height = 500;
            prompt.Text = "KLog Analyzed : " + title;

            ListBox result = new ListBox();
            result.Dock = DockStyle.Fill;
            result.HorizontalScrollbar = true;
            result.Items.AddRange(lines);
            result.Parent = prompt;

            Button close = new Button();
            close.Dock = DockStyle.Bottom;
            close.Text = "Close";
            // Cancel as the button's result, together with CancelButton, lets both the button and
            // the Escape key end ShowDialog.
            close.DialogResult = DialogResult.Cancel;
            close.Parent = prompt;
            prompt.CancelButton = close;

            // A form shown with ShowDialog is not disposed on close, so the finally releases it.
            try { prompt.ShowDialog(); }
            finally { prompt.Dispose(); }
        }
    }
}
