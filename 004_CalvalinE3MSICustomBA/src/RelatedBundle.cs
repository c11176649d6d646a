/*
 * Wraps the operation reported for a related bundle. The value is set once at construction and can
 * only be read inside the assembly.
 */
using System.Windows.Markup;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Calvalin.E3.MSI.CustomBA
{
    public class RelatedBundle
    {
        internal RelatedBundle(RelatedOperation relatedBundleOperation)
        {
            RelatedBundleOperation = relatedBundleOperation;
        }

        internal RelatedOperation RelatedBundleOperation { get; }

    }
}
