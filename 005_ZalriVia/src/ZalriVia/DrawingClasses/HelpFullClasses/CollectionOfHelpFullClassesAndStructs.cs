/*
 * Declares an internal class that holds no fields or methods, only an empty parameterless
 * constructor.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ZalriVia.DrawingClasses.HelpFullClasses
{
    internal class CollectionOfHelpFullClassesAndStructs
    {
        #region logical string constants
        public CollectionOfHelpFullClassesAndStructs()
        {}

        #endregion
    }
}
