/*
 * A PictureBox that draws its bitmap stretched over the whole client area, with one colour keyed
 * out as transparent: whatever colour the top-left pixel holds. The control owns the bitmap and
 * disposes it when its own Disposed event fires, so a caller must not keep using a bitmap it has
 * handed over.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriVia
{
        namespace GraphicClasses
        {
            class DrawTransparentImage : PictureBox    
            {
                internal DrawTransparentImage()
                {
                    this.Disposed += new EventHandler(DrawTransparentImage_Disposed);
                }

                void DrawTransparentImage_Disposed(object sender, EventArgs e)
                {
                    if (image != null) { image.Dispose(); }

                    if (this != null) { this.Disposed -= new EventHandler(DrawTransparentImage_Disposed); }

                    if (image != null) { image.Dispose(); }
                }

                Bitmap image;
                internal Image Image
                {
                    get { return image; }
                    // The setter casts to Bitmap, so assigning any other Image type throws
                    // InvalidCastException. Null is accepted and makes OnPaint fall back to the
                    // base painting.
                    set { image = (Bitmap)value; }
                }

                Color BackgroundImageColor()
                {
                    return image.GetPixel(0, 0);
                }

                protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
                {
                    if (image == null) { base.OnPaint(e); return; }
                    System.Drawing.Imaging.ImageAttributes attr = new System.Drawing.Imaging.ImageAttributes();
                    // Low and high keys are the same colour, so only pixels that exactly match the
                    // top-left pixel become transparent.
                    attr.SetColorKey(BackgroundImageColor(), BackgroundImageColor());
                    // The whole bitmap is stretched to the client rectangle.
                    e.Graphics.DrawImage(Image, this.ClientRectangle, 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, attr);
                }

            }
        }
}
