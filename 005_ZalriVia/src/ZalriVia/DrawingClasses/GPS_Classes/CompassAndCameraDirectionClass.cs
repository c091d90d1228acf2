using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.DrawingClasses.GPS_Classes
{
    /// <summary>
    /// Turns the camera of the GPS digging views by touch: while the arrows are shown (the
    /// digging window's camera setting), a press on the left or right arrow turns the view around
    /// the machine, and in the 3D view a press on the upper or lower arrow raises or lowers the
    /// camera. MinDistance and MaxDistance bound the zoom of all views.
    /// </summary>
    public class CompassAndCameraDirectionClass
    {
        /// <summary>
        /// Closest and farthest camera distance (metres) the zoom buttons allow.
        /// </summary>
        public const float MinDistance = 10f;
        public const float MaxDistance = 200f;

        /// <summary>
        /// One press turns the view by 10 degrees; the 3D camera is raised or lowered by a tenth
        /// of its distance, and never below 1 m above the target or past straight overhead.
        /// </summary>
        private const float fTurnStepRadians = (float)(Math.PI / 18);
        private const float fHeightStepPartOfDistance = 0.1f;
        private const float fLowestCameraHeight = 1f;

        private readonly MainMenuForm mainMenuForm;
        private readonly DrawImageClass drawImageClass;
        private readonly SolidBrush arrowBrush = new SolidBrush(Color.FromArgb(255, 204, 0));
        private readonly Pen arrowPen = new Pen(Color.Black, 2);

        public CompassAndCameraDirectionClass(MainMenuForm mainMenuFormIncoming, DrawImageClass drawImageClassIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            drawImageClass = drawImageClassIncoming;
        }

        private enum Arrow { None, Left, Right, Up, Down }

        /// <summary>
        /// The arrows sit in the middle of each screen edge, a tenth of the screen height in size.
        /// </summary>
        private Rectangle ArrowRectangle(Arrow arrow)
        {
            Rectangle screen = mainMenuForm.ComputerScreenResolution;
            int iSize = Math.Max(20, screen.Height / 10);
            int iMargin = iSize / 2;
            switch (arrow)
            {
                case Arrow.Left: return new Rectangle(iMargin, screen.Height / 2 - iSize / 2, iSize, iSize);
                case Arrow.Right: return new Rectangle(screen.Width - iMargin - iSize, screen.Height / 2 - iSize / 2, iSize, iSize);
                case Arrow.Up: return new Rectangle(screen.Width / 2 - iSize / 2, iMargin, iSize, iSize);
                case Arrow.Down: return new Rectangle(screen.Width / 2 - iSize / 2, screen.Height - iMargin - iSize, iSize, iSize);
                default: return Rectangle.Empty;
            }
        }

        private static bool HasHeightArrows(DrawImageClass.TypeOfViewEnumZalriViaGPSEnum typeOfView)
        {
            return typeOfView == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD;
        }

        private static bool TurnsAroundMachine(DrawImageClass.TypeOfViewEnumZalriViaGPSEnum typeOfView)
        {
            return typeOfView == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD
                || typeOfView == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView
                || typeOfView == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView;
        }

        private Arrow ArrowAt(Point point, DrawImageClass.TypeOfViewEnumZalriViaGPSEnum typeOfView)
        {
            if (!TurnsAroundMachine(typeOfView))
            {
                return Arrow.None;
            }
            if (ArrowRectangle(Arrow.Left).Contains(point)) return Arrow.Left;
            if (ArrowRectangle(Arrow.Right).Contains(point)) return Arrow.Right;
            if (HasHeightArrows(typeOfView))
            {
                if (ArrowRectangle(Arrow.Up).Contains(point)) return Arrow.Up;
                if (ArrowRectangle(Arrow.Down).Contains(point)) return Arrow.Down;
            }
            return Arrow.None;
        }

        /// <summary>
        /// Turns or tilts the camera by the arrow under the press and sets the camera vectors
        /// again; a press beside the arrows changes nothing. The caller redraws the ground.
        /// </summary>
        public void AdjustCamera(MouseEventArgs e, DrawImageClass.TypeOfViewEnumZalriViaGPSEnum typeOfView)
        {
            Arrow arrow = ArrowAt(e.Location, typeOfView);
            if (arrow == Arrow.None)
            {
                return;
            }
            CameraVariablesClass camClass = drawImageClass.gpsGetInfo.camClass;
            if (typeOfView == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD)
            {
                Vector3 vLookAt = camClass.vLookAtVector;
                float fDirection = (float)Math.Atan2(vLookAt.X, vLookAt.Z);
                switch (arrow)
                {
                    case Arrow.Left:
                        camClass.SetLookAtVector3D(fDirection - fTurnStepRadians);
                        break;
                    case Arrow.Right:
                        camClass.SetLookAtVector3D(fDirection + fTurnStepRadians);
                        break;
                    case Arrow.Up:
                    case Arrow.Down:
                        float fLength = vLookAt.Length();
                        float fNewHeight = vLookAt.Y + (arrow == Arrow.Up ? 1 : -1) * fHeightStepPartOfDistance * fLength;
                        fNewHeight = Math.Max(fLowestCameraHeight, Math.Min(fNewHeight, fLength * 0.99f));
                        // The distance to the target stays the same: the horizontal part shrinks
                        // as the camera rises.
                        float fHorizontal = (float)Math.Sqrt(Math.Max(0, fLength * fLength - fNewHeight * fNewHeight));
                        camClass.vLookAtVector = new Vector3(fHorizontal * (float)Math.Sin(fDirection), fNewHeight, fHorizontal * (float)Math.Cos(fDirection));
                        break;
                }
            }
            else
            {
                camClass.fTopViewRotation += arrow == Arrow.Left ? -fTurnStepRadians : fTurnStepRadians;
            }
            drawImageClass.ResetCameraVectors(true);
        }

        /// <summary>
        /// Draws the arrows the camera is turned with: left and right in every turning view, up
        /// and down in the 3D view as well.
        /// </summary>
        public void DrawArrowsForAdjustingCamera(DrawImageClass.TypeOfViewEnumZalriViaGPSEnum typeOfView, Graphics graphics)
        {
            if (!TurnsAroundMachine(typeOfView))
            {
                return;
            }
            DrawArrow(graphics, Arrow.Left);
            DrawArrow(graphics, Arrow.Right);
            if (HasHeightArrows(typeOfView))
            {
                DrawArrow(graphics, Arrow.Up);
                DrawArrow(graphics, Arrow.Down);
            }
        }

        private void DrawArrow(Graphics graphics, Arrow arrow)
        {
            Rectangle r = ArrowRectangle(arrow);
            Point[] points;
            switch (arrow)
            {
                case Arrow.Left: points = new[] { new Point(r.Left, r.Top + r.Height / 2), new Point(r.Right, r.Top), new Point(r.Right, r.Bottom) }; break;
                case Arrow.Right: points = new[] { new Point(r.Right, r.Top + r.Height / 2), new Point(r.Left, r.Top), new Point(r.Left, r.Bottom) }; break;
                case Arrow.Up: points = new[] { new Point(r.Left + r.Width / 2, r.Top), new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom) }; break;
                default: points = new[] { new Point(r.Left + r.Width / 2, r.Bottom), new Point(r.Left, r.Top), new Point(r.Right, r.Top) }; break;
            }
            graphics.FillPolygon(arrowBrush, points);
            graphics.DrawPolygon(arrowPen, points);
        }

        public void Dispose()
        {
            arrowBrush.Dispose();
            arrowPen.Dispose();
        }
    }
}
