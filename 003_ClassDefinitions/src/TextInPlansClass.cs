/*
 * Describes one text label placed in a plan: the string, font, height, rotation, color, DXF layer
 * index, and a position kept in two forms, PositionInDouble and the single-precision Vector3
 * Position. The class does not keep the two positions in step, so callers must set each one.
 */
using Microsoft.WindowsMobile.DirectX;
using ZalriVia.Business.Kinematics;
using System.Drawing;

namespace ClassDefinitions
{
    public class TextInPlansClass
    {
        int indexDXFLayer;
        Font font; 
        double height;
        string text;
        double rotation;
        Color color;
        dVector3 positionInDouble;
        Vector3 position;

        public int IndexDXFLayer
        {
            get { return indexDXFLayer; }
            set { indexDXFLayer = value; }
        }
  
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        public double Height
        {
            get { return height; }
            set { height = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public double Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        public System.Drawing.Color Color
        {
            get { return color; }
            set { color = value; }
        }
        public dVector3 PositionInDouble
        {
            get { return positionInDouble; }
            set { positionInDouble = value; }
        }

        public Vector3 Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// Disposes the assigned Font, so any other holder of the same Font object loses it too,
        /// and a null font makes this throw. The class does not implement IDisposable, so a using
        /// block will not call this method.
        /// </summary>
        public void Dispose()
        {
            font.Dispose();
        }
    }
}
