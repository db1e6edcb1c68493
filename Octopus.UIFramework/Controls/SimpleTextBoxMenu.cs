/*
 * Builds a right-click menu for one TextBox with Undo, Copy, Paste, Delete and Select All. OnPopup
 * clears and recreates the items each time the menu opens, so each item's Enabled state matches
 * the text box at that moment.
 */
using Octopus.Resources.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Octopus.UIFramework.Controls
{
    public class SimpleTextBoxMenu : ContextMenu
    {
        public TextBox TextBox { get; private set; }

        public SimpleTextBoxMenu(TextBox textBox)
            : base()
        {
            this.TextBox = textBox;
        }

        protected override void OnPopup(EventArgs e)
        {
            this.MenuItems.Clear();

            var undoAction = new MenuItem(Resources.Undo, (s, ea) => TextBox.Undo());
            var copyAction = new MenuItem(Resources.Copy, (s, ea) => TextBox.Copy());
            var pasteAction = new MenuItem(Resources.Paste, (s, ea) => TextBox.Paste());
            var deleteAction = new MenuItem(Resources.Delete, (s, ea) =>
            {
                var start = TextBox.SelectionStart;
                // Assigning Text drops the selected span; the caret is then put back at the old
                // selection start with nothing selected.
                TextBox.Text = TextBox.Text.Remove(TextBox.SelectionStart, TextBox.SelectionLength);
                TextBox.Select(start, 0);
            });

            var selectAllAction = new MenuItem(Resources.SelectAll1, (s, ea) => TextBox.SelectAll());

            copyAction.Enabled = TextBox.SelectionLength > 0;
            pasteAction.Enabled = !string.IsNullOrEmpty(Clipboard.GetText()) && !TextBox.ReadOnly;
            undoAction.Enabled = TextBox.CanUndo;
            deleteAction.Enabled = TextBox.SelectionLength > 0 && !TextBox.ReadOnly;
            // Select All is off for an empty box, where there would be nothing to select.
            selectAllAction.Enabled = TextBox.CanSelect && !string.IsNullOrEmpty(TextBox.Text);

            this.MenuItems.Add(undoAction);
            // A MenuItem captioned "-" is shown as a separator line.
            this.MenuItems.Add(new MenuItem("-"));
            this.MenuItems.Add(copyAction);
            this.MenuItems.Add(pasteAction);
            this.MenuItems.Add(deleteAction);
            this.MenuItems.Add(new MenuItem("-"));
            this.MenuItems.Add(selectAllAction);
        }
    }
}
