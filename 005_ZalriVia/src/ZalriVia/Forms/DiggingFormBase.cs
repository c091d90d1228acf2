using TorlaLin.Forms;
using ZalriVia.DrawingClasses;

namespace ZalriVia.Forms
{
    /// <summary>
    /// Base of the digging windows (3D/GPS digging, drain plow). The documentation, point-list
    /// and layer forms get the open digging window as this type: they reach its drawing through
    /// drawImageClass, store a point through ToDoWhenStorePoint and start the window again
    /// through runDiggingForm when they close.
    /// </summary>
    public abstract class DiggingFormBase : ZalriViaForm
    {
        /// <summary>
        /// Draws the machine, the bucket view and the project; made by each window in
        /// AddControlsAndCreateObjects.
        /// </summary>
        public DrawImageClass drawImageClass;

        /// <summary>
        /// Shows the current bitmap of drawImageClass in the picture box.
        /// </summary>
        public abstract void DrawToScreen();

        /// <summary>
        /// Starts (or restarts after another form was on top) the drawing and the sensor feed.
        /// </summary>
        public abstract void runDiggingForm();

        /// <summary>
        /// Stores the bucket position as a point of the current documentation.
        /// </summary>
        public abstract void ToDoWhenStorePoint();

        /// <summary>
        /// Writes one documentation point of the given project and documentation.
        /// </summary>
        public abstract void SetAndStoreDocumentationPoint(string sProjectNameIncoming, string sDocNameIncoming, bool startNewLine);

        /// <summary>
        /// Called when the first point of a new line has been chosen, by a tap or from the
        /// point list.
        /// </summary>
        public abstract void ToDoWhenSelectFirstPointCreateLine();
    }
}
