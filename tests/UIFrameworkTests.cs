/*
 * Checks two Windows Forms controls: a tab button that deselects its sibling tabs when clicked,
 * and a progress bar whose ValueChanged event carries the old and new values.
 */
using System.Windows.Forms;
using NUnit.Framework;
using Octopus.UIFramework.Controls;

namespace Octopus.Tests
{
    [TestFixture]
    public class UIFrameworkTests
    {
        private class ClickedTab : OctopusFlatButton
        {
            /// <summary>
            /// OnMouseClick is protected, so this subclass raises a single left click at point
            /// (1,1) as a user's click would.
            /// </summary>
            public void ClickIt() { OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)); }
        }

        [Test]
        public void ClickingATabWithoutANameClearsTheOtherTabs()
        {
            var parent = new Panel();
            var first = new OctopusFlatButton { IsTab = true };
            var second = new ClickedTab { IsTab = true };
            parent.Controls.Add(first);
            parent.Controls.Add(second);
            // Both tabs share one parent and neither has a Name; the first starts selected.
            first.Selected = true;
            second.ClickIt();
            Assert.IsFalse(first.Selected);
            Assert.IsTrue(second.Selected);
        }

        [Test]
        public void AProgressBarReportsTheValueBeforeAndAfterAChange()
        {
            var bar = new OctopusProgressBar { Value = 20 };
            // Starting at -1 makes both checks fail if the event never fires.
            int oldValue = -1, newValue = -1;
            bar.ValueChanged += (sender, e) => { oldValue = e.OldValue; newValue = e.NewValue; };
            bar.Value = 30;
            Assert.AreEqual(20, oldValue);
            Assert.AreEqual(30, newValue);
        }
    }
}
