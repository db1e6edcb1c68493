using System;

namespace Octopus.UIFramework.Controls {
    /// <summary>
    /// Event args for a Item Selected event
    /// </summary>
    public class ListSelectorItemSelectedEventArgs : EventArgs {

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public object Value { get; private set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        public string Text { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ListSelectorItemSelectedEventArgs"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="value">The value.</param>
        public ListSelectorItemSelectedEventArgs(string text, object value) {
            // Both properties have private setters, so text and value are fixed here for the life
            // of the event args; neither argument is checked, so a null text or value is stored
            // and passed to handlers as is.
            Text = text;
            Value = value;
        }
    }
}
