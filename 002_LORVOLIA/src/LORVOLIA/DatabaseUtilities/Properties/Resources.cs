/*
 * Supplies the DatabaseUtilities resources through a ResourceManager for the embedded resource
 * set, created on first access and then reused.
 */
namespace LORVOLIA.DatabaseUtilities.Properties
{
    internal partial class Resources
    {
        ///<summary>
        ///Returns the cached ResourceManager of the resources
        ///</summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the embedded resource's full name, or lookups fail.
                    resourceMan = new global::System.Resources.ResourceManager("LORVOLIA.DatabaseUtilities.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
