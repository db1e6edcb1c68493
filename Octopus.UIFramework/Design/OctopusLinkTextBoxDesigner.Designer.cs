using System.Collections;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Windows.Forms.Design.Behavior;
using Octopus.UIFramework.Controls;

namespace Octopus.UIFramework.Design
{
    /// <summary>
    /// This class provides all design-time functionality for the <see cref="OctopusLinkTextBox"/> control.
    /// </summary>
    [Designer(typeof(OctopusLinkTextBoxDesigner))]
    internal class OctopusLinkTextBoxDesigner : ParentControlDesigner
    {
        #region Properties

        /// <summary>
        /// Adjusts the set of properties the component exposes through a <see cref="PropertyDescriptor"/>.
        /// </summary>
        /// <param name="properties">An <see cref="IDictionary"/> containing the property descriptors for the class of the component being designed.</param>
        protected override void PreFilterProperties(IDictionary properties)
        {
            base.PreFilterProperties(properties);
        }

        #endregion Properties
    }
}
