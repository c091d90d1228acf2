using ZalriVia.DrawingClasses;
using TorlaLin;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia
{
    /// <summary>
    /// Methods for disposing objects.
    /// </summary>
    public static class UseFulDisposeMethods
    {
        /// <summary>
        /// Closes and disposes given form.
        /// </summary>
        public static void CloseAndDispose(this TorlaLin.Forms.ZalriViaForm digIncoming)
        {
            // Form members may only be touched on the thread that created the form, so a call from
            // a worker thread is marshalled there with a blocking Invoke and re-enters this
            // method.
            if (digIncoming.InvokeRequired)
            {
                digIncoming.Invoke(new MethodInvoker(delegate
                {
                    CloseAndDispose(digIncoming);
                }));
            }
            else
            {
                // Events are released before the drawing resources are disposed. When the form has
                // no main menu form, the null-conditional operator skips the release.
                digIncoming.mainMenuForm?.gmc.windowMet.RelaseEvents(digIncoming);
                // The graphics is disposed before the bitmap and picture box it may draw on, and
                // all three go before Close.
                Dispose(digIncoming.Graphics_ZalriViaForm);
                Dispose(digIncoming.Bitmap_ZalriViaForm);
                Dispose(digIncoming.PictureBox_ZalriViaForm);
                // Most screens disable themselves before they close; Mono's Form.Close leaves a
                // disabled form open (Windows closes it), so the form is enabled again first.
                digIncoming.Enabled = true;
                digIncoming.Close();
            }
        }

        /// <summary>
        /// Disposes given bitmap.
        /// </summary>
        public static void Dispose(Bitmap incoming)
        {
            // Each overload below accepts null so callers can pass fields that were never created;
            // a second call on an already disposed object is passed straight to its Dispose.
            if (incoming != null)
            {
                incoming.Dispose();
            }
        }

        /// <summary>
        /// Disposes given pen.
        /// </summary>
        public static void Dispose(Pen incoming)
        {
            if (incoming != null)
            {
                incoming.Dispose();
            }
        }

        /// <summary>
        /// Disposes given solid brush.
        /// </summary>
        public static void Dispose(SolidBrush incoming)
        {
            if (incoming != null)
            {
                incoming.Dispose();
            }
        }

        /// <summary>
        /// Disposes given timer.
        /// </summary>
        public static void Dispose(Timer incoming)
        {
            if (incoming != null)
            {
                incoming.Dispose();
            }
        }

        /// <summary>
        /// Disposes given machine drawing.
        /// </summary>
        public static void Dispose(UpdateExcavator incoming)
        {
            if (incoming != null)
            {
                incoming.Dispose();
            }
        }

        /// <summary>
        /// Disposes given two column listbox.
        /// </summary>
        public static void Dispose(TwoColumnListBox incoming)
        {
            if (incoming != null)
            {
                incoming.Dispose();
            }
        }

        /// <summary>
        /// Disposes given draw image class.
        /// </summary>
        public static void Dispose(DrawImageClass incoming)
        {
            if (incoming != null)
            {
                incoming.Dispose();
            }
        }

        /// <summary>
        /// Disposes one collumn listbox.
        /// </summary>
        public static void Dispose(OneColumnListBox incoming)
        {
            if (incoming != null)
            {
                incoming.Dispose();
            }
        }

        /// <summary>
        /// Disposes given picturebox.
        /// </summary>
        public static void Dispose(PictureBox incoming)
        {
            if (incoming != null)
            {
                incoming.Dispose();
            }
        }

        /// <summary>
        /// Disposes picturebiox button.
        /// </summary>
        public static void Dispose(TorlaLin.Controls.PictureBoxButton incoming)
        {
            if (incoming != null)
            {
                incoming.Dispose();
            }
        }

        /// <summary>
        /// Disposes graphics.
        /// </summary>
        public static void Dispose(Graphics incoming)
        {
            if (incoming != null)
            {
                incoming.Dispose();
            }
        }

        /// <summary>
        /// Disposes given calculator class.
        /// </summary>
        public static void Dispose(Calculator incoming)
        {
            if (incoming != null)
            {
                incoming.Dispose();
            }
        }

        /// <summary>
        /// Disposes given array of zalriviatriangles.
        /// </summary>
        public static void Dispose(ZalriViaTriangle[] ArrowTriangles)
        {
            if (ArrowTriangles != null)
            {
                for (int a = 0; a < ArrowTriangles.Length; a++)
                {
                    Dispose(ArrowTriangles[a]);
                }
            }
        }

        /// <summary>
        /// Disposes zalriviatriangle.
        /// </summary>
        private static void Dispose(ZalriViaTriangle zalriViaTriangle)
        {
            if (zalriViaTriangle != null)
            {
                zalriViaTriangle.Dispose();
            }
        }

        /// <summary>
        /// Disposes given pen.
        /// </summary>
        public static void Dispose(ref Pen penToUse)
        {
            // The pen is disposed but the caller's variable is not set to null, so it still points
            // at the disposed pen.
            if (penToUse != null)
            {
                penToUse.Dispose();
            }
        }

        /// <summary>
        /// Disposes given array of points.
        /// </summary>
        public static void Dispose(ref List<Point> listPointsToDraw)
        {
            // Throws if the list is null. The caller's variable is set to null after clearing, so
            // later use of it fails at once rather than drawing stale points.
            listPointsToDraw.Clear();
            listPointsToDraw = null;
        }

        /// <summary>
        /// Only clears the caller's reference; points are value types and hold no resources to
        /// release.
        /// </summary>
        public static void Dispose(ref Point[] pointToDraw)
        {
            pointToDraw = null;
        }

        /// <summary>
        /// Disposes gns accelorometer.
        /// </summary>
        public static void Dispose(GNSS.GNSSAccelerometer gnssAccelerometer)
        {
            if (gnssAccelerometer != null)
            {
                gnssAccelerometer.Dispose();
            }
        }

        /// <summary>
        /// Disposes list of textinplans class.
        /// </summary>
        public static void Dispose(List<ClassDefinitions.TextInPlansClass> textInPlanClass)
        {
            // Throws if the list itself is null; null entries in it are skipped.
            for (int a = 0; a < textInPlanClass.Count; a++)
            {
                if (textInPlanClass[a] != null)
                {
                    textInPlanClass[a].Dispose();
                }
            }
        }

        /// <summary>
        /// Disposes given label dp text.
        /// </summary>
        public static void Dispose(TorlaLin.Controls.LabelDPText labelDPText)
        {
            if (labelDPText != null)
            {
                labelDPText.Dispose();
            }
        }

        /// <summary>
        /// Disposes control.
        /// </summary>
        public static void Dispose(Control control)
        {
            // Accepts any control, so it also covers control types that have no overload of their
            // own.
            if (control != null)
            {
                control.Dispose();
            }
        }
    }
}
