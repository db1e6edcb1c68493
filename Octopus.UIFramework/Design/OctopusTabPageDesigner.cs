using System.Windows.Forms.Design;

namespace Octopus.UIFramework.Design {
    /// <summary>
    /// The TabPage designer
    /// </summary>
    internal class OctopusTabPageDesigner
        : ScrollableControlDesigner {

        /// <summary>
        /// Initializes a new instance of the <see cref="OctopusTabPageDesigner"/> class.
        /// </summary>
        public OctopusTabPageDesigner() {} 
    } 
}
