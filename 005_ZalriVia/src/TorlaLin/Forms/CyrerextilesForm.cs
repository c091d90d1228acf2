/*
 * Shows a 3x3 grid of 256-pixel map tiles centred on one fixed position, fetched and painted once
 * while the form is built. AddControlsAndCreateObjects applies the shared window settings, draws
 * the tracking header and adds a back button. It then asks GetmapTiles for a configuration using
 * the token. Only if that configuration is valid does it find the tile holding the position, fetch
 * its eight neighbours as well, and paint all nine onto Graphics_ZalriViaForm, with a small red
 * marker at the position on the centre tile. Back opens a new SettingsForm, and DisposeAndClose
 * releases the button and the picture box.
 */
namespace TorlaLin.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using ZalriVia;
    using ZalriVia.Geodesy;
    using ZalriVia.GnssPositioning;
    using ZalriVia.SensorModule;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Forms.MainMenu;
    using TorlaLin.Forms.Settings;

    using Microsoft.Win32;

    using static ZalriVia.CyrerexMethodsTilesClass;

    /// <summary>
    /// Summary description for CyrerextilesForm.
    /// </summary>
    public class CyrerextilesForm : ZalriViaForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private PictureBoxButton BackButton;

        /// <summary>
        /// Zoom level passed to GetTileOfBucket; each grid tile copies the centre tile's zoom, so
        /// all nine share it.
        /// </summary>
        private int zoomLevel = 21;

        /// <summary>
        /// mainMenuForm must be set before AddControlsAndCreateObjects runs, because every drawing
        /// and button helper is reached through it.
        /// </summary>
        public CyrerextilesForm(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;

            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                this.Graphics_ZalriViaForm,
                this.mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;

            string token = "YOUR_CYREREX_TOKEN";
            // GetmapTiles is called once; its result both gates the tile drawing and is handed to
            // every GetTileImage call.
            var configuration = GetmapTiles(token);
            var xPosition = 11.847021;
            var yPosition = 62.342442;

            // When the configuration is not valid, the form shows only the header and the back
            // button.
            if (configuration.valid)
            {
                // The tile holding the fixed position becomes the centre of the grid.
                var bucketPosition = GetTileOfBucket(xPosition, yPosition, this.zoomLevel);
                // Filled row by row from the top-left: index i sits at column i % 3 and row i / 3,
                // one tile away from the centre in X and Y, and the centre lands at index 4. For a
                // centre tile (100, 200), index 0 is (99, 199) and index 8 is (101, 201).
                var tilePositions = new MapTile[9];

                tilePositions[0] = new MapTile(bucketPosition.X - 1, bucketPosition.Y - 1, bucketPosition.Zoom);
                tilePositions[1] = new MapTile(bucketPosition.X, bucketPosition.Y - 1, bucketPosition.Zoom);
                tilePositions[2] = new MapTile(bucketPosition.X + 1, bucketPosition.Y - 1, bucketPosition.Zoom);
                tilePositions[3] = new MapTile(bucketPosition.X - 1, bucketPosition.Y, bucketPosition.Zoom);
                tilePositions[4] = new MapTile(bucketPosition.X, bucketPosition.Y, bucketPosition.Zoom);
                tilePositions[5] = new MapTile(bucketPosition.X + 1, bucketPosition.Y, bucketPosition.Zoom);
                tilePositions[6] = new MapTile(bucketPosition.X - 1, bucketPosition.Y + 1, bucketPosition.Zoom);
                tilePositions[7] = new MapTile(bucketPosition.X, bucketPosition.Y + 1, bucketPosition.Zoom);
                tilePositions[8] = new MapTile(bucketPosition.X + 1, bucketPosition.Y + 1, bucketPosition.Zoom);

                for (int i = 0; i < tilePositions.Length; i++)
                {
                    // t serves as the tile's position in 256-pixel units, which gives the tile's
                    // pixel origin for the offset computed below.
                    var t = convertTile(tilePositions[i]);

                    var image = GetTileImage(
                        token,
                        configuration,
                        tilePositions[i].X,
                        tilePositions[i].Y,
                        tilePositions[i].Zoom);

                    // Converts the fixed position to pixel coordinates at the tile's zoom. The
                    // same position is used for all nine tiles, but the result is only drawn on
                    // the centre tile.
                    var point = getPixelsFromMeters(
                        getGoogleMeters(yPosition, xPosition),
                        tilePositions[i].Zoom);

                    // Offset of the position inside the tile. X is measured from the tile's left
                    // edge, and Y is flipped within the 256-pixel height. With point (25700,
                    // 51310) and t (100, 200), X = 25700 - 25600 = 100 and Y = 256 - (51310 -
                    // 51200) = 146.
                    var point2 = new Point((int)(Math.Round(point.X - (t.X * 256), 0)), 256 - (int)Math.Round(point.Y - (t.Y * 256), 0));

                    Point Position = default(Point);

                    // Centres the middle tile on the primary screen. Columns start 384 px (256 +
                    // 128) left of the screen centre plus 256 px per column; rows start 384 px
                    // above, 128 px above and 128 px below the centre. On an 800x480 screen the
                    // columns start at x = 16, 272 and 528 and the rows at y = -144, 112 and 368,
                    // so the centre tile spans 272-528 by 112-368 around (400, 240).
                    if (i < 3)
                    {
                        Position.X = (int)Math.Round((Screen.PrimaryScreen.Bounds.Width / 2.0), 0) - 256 - 128 + (i * 256);
                        Position.Y = (int)Math.Round((Screen.PrimaryScreen.Bounds.Height / 2.0), 0) - 256 - 128;
                    }
                    else if (i < 6)
                    {
                        Position.X = (int)Math.Round((Screen.PrimaryScreen.Bounds.Width / 2.0), 0) - 256 - 128 + ((i - 3) * 256);
                        Position.Y = (int)Math.Round((Screen.PrimaryScreen.Bounds.Height / 2.0), 0) - 128;
                    }
                    else
                    {
                        Position.X = (int)Math.Round((Screen.PrimaryScreen.Bounds.Width / 2.0), 0) - 256 - 128 + ((i - 6) * 256);
                        Position.Y = (int)Math.Round((Screen.PrimaryScreen.Bounds.Height / 2.0), 0) + 128;
                    }

                    if (i == 4)
                    {
                        // The marker is drawn on a same-size copy of the tile, so the fetched
                        // image itself is left unchanged.
                        var imageDrawn = new Bitmap(image.Width, image.Height);
                        Graphics gr = Graphics.FromImage(imageDrawn);
                        gr.DrawImage(image, new Point(0, 0));
                        // A short diagonal red stroke three pixels each way, starting at the
                        // position's pixel inside the tile.
                        gr.DrawLine(new Pen(Color.Red), point2, new Point(point2.X + 3, point2.Y + 3));

                        // Source and destination rectangles have the same size, so tiles are drawn
                        // at 1:1 scale.
                        this.Graphics_ZalriViaForm.DrawImage(
                            imageDrawn,
                            new Rectangle(Position.X, Position.Y, image.Width, image.Height),
                            new Rectangle(0, 0, image.Width, image.Height),
                            GraphicsUnit.Pixel);
                    }
                    else
                    {
                        this.Graphics_ZalriViaForm.DrawImage(
                            image,
                            new Rectangle(Position.X, Position.Y, image.Width, image.Height),
                            new Rectangle(0, 0, image.Width, image.Height),
                            GraphicsUnit.Pixel);
                    }
                }
            }
        }

        /// <summary>
        /// The new SettingsForm is shown and activated before this form is disposed, so the next
        /// window is already visible when this one closes.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            new SettingsForm(this.mainMenuForm)
            {
                Visible = true
            }.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Detaches the Pressed handler before the button is disposed, releases the picture box and
        /// the button, and leaves the final close to UseFulDisposeMethods.CloseAndDispose. The null
        /// checks let this run even if construction stopped before the button existed.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // CyrerextilesForm
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "CyrerextilesForm";
            this.Text = "CyrerextilesForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
