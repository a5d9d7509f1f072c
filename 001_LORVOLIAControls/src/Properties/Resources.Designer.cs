namespace LORVOLIA.Controls.Properties
{
    /// <summary>
    /// A LORVOLIA.Controls képeinek erősen típusos erőforrás-osztálya.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Az osztály erőforrás-kezelője.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("LORVOLIA.Controls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// A látható oszlopokat jelölő kép a helyi menüben.
        /// </summary>
        internal static global::System.Drawing.Bitmap VisibleColumn
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("VisibleColumn"); }
        }
    }
}
