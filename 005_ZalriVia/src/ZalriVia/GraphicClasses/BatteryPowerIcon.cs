/*
 * Draws a battery-level icon with System.Drawing. The constructor sets the brushes and lays out,
 * once, a white body, a small terminal and five cell rectangles, either side by side or rotated
 * upright, anchored at the given point. DrawBatteryIcon then paints onto the Graphics object
 * captured at construction: it fills the whole footprint with the background color, then the white
 * body and terminal, then as many cells as the status level calls for. The layout is fixed after
 * construction, so a different position or orientation needs a new instance.
 */
using System.Drawing;

namespace ZalriVia.GraphicClasses
{
     internal class BatteryPowerIcon
    {
        SolidBrush AlmostEmptybatteryBrush;
        SolidBrush NotFullBatteryBrush;
        SolidBrush backBrush;
        SolidBrush BackGroundColorBrush;
        SolidBrush powerCellBrush;
        Rectangle batteryBodyRectangle;
        int iBodyWidth;
        int iBodyHeight;
        Rectangle batteryTopRectangle;
        int iTopWidth;
        int iTopHeight;
        Rectangle batteryPowerCellRectangle1;
        Rectangle batteryPowerCellRectangle2;
        Rectangle batteryPowerCellRectangle3;
        Rectangle batteryPowerCellRectangle4;
        Rectangle batteryPowerCellRectangle5;
        int iPowerCellWidth;
        int iPowerCellHeight;
        /// <summary>
        /// Holds the level to draw; it decides how many of the five cells are filled.
        /// </summary>
        enumBatteryPowerStatus batteryPowerStatus;
        Rectangle DrawingRectangle;
        /// <summary>
        /// Covers the full footprint, body plus terminal: 82 by 22 when horizontal, 22 by 82 when
        /// vertical.
        /// </summary>
        internal Rectangle BatteryPowerRectangle
        {
            get { return this.DrawingRectangle; }

        }
        Point pLocation;
        Graphics graphicsObject;
        /// <summary>
        /// Returns the same brush the draw method uses to clear the footprint before painting.
        /// </summary>
        internal SolidBrush BatteryPowerBackGroundBrush
        {
            get { return BackGroundColorBrush; }
        }
        internal BatteryPowerIcon(bool bDisplayHorizontally, enumBatteryPowerStatus batteryPowerStatusIncoming, Graphics graphicsObjectIncoming, Point pLocationIncoming)
        {
            pLocation = pLocationIncoming;
            graphicsObject = graphicsObjectIncoming;

            batteryPowerStatus = batteryPowerStatusIncoming;
            backBrush = new SolidBrush(Color.White);
            powerCellBrush = new SolidBrush(Color.FromArgb(71, 71, 71));
            AlmostEmptybatteryBrush = new SolidBrush(GraphicClasses.NewGraphicClasses.ColorDP.BelowGroundColor);
            NotFullBatteryBrush = new SolidBrush(GraphicClasses.NewGraphicClasses.ColorDP.ExcavatorColor);
            BackGroundColorBrush = new SolidBrush(GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaGreen);

            iBodyWidth = 79;
            iBodyHeight = 22;
            // The integer division runs before the multiply by 1d, so 79 / 6 gives 13 rather than
            // 13.17, and the cast keeps 13.
            iPowerCellWidth = (int)(iBodyWidth / 6 * 1d);
            // 22 * 20 / 22 = 20, which leaves a 1-pixel margin above and below each cell.
            iPowerCellHeight = iBodyHeight * 20 / 22;
            // The terminal is 79 / 20 = 3 pixels long and 22 * 3 / 5 = 66 / 5 = 13 pixels across.
            iTopWidth = iBodyWidth / 20;
            iTopHeight = iBodyHeight * 3 / 5;

            if (bDisplayHorizontally)
            { this.DrawingRectangle = new Rectangle(pLocation.X, pLocation.Y, iBodyWidth + iTopWidth, iBodyHeight); }
            else
            { this.DrawingRectangle = new Rectangle(pLocation.X, pLocation.Y, iBodyHeight, iBodyWidth + iTopWidth); }
            if (bDisplayHorizontally)
            {
                batteryBodyRectangle = new Rectangle(pLocation.X, pLocation.Y, iBodyWidth, iBodyHeight);
                // The terminal sits just right of the body and is centered vertically, (22 - 13) /
                // 2 = 4 pixels down.
                batteryTopRectangle = new Rectangle(pLocation.X + iBodyWidth, pLocation.Y + (iBodyHeight - iTopHeight) / 2, iTopWidth, iTopHeight);
                // Cells are separated by gaps of 13 / 6 = 2 pixels, so horizontal cells start at
                // offsets 2, 17, 32, 47 and 62. The last one ends at 75, inside the 79-wide body,
                // and cell 1 is the one farthest from the terminal.
                batteryPowerCellRectangle1 = new Rectangle(pLocation.X + iPowerCellWidth / 6, pLocation.Y + (iBodyHeight - iPowerCellHeight) / 2, iPowerCellWidth, iPowerCellHeight);
                batteryPowerCellRectangle2 = new Rectangle(pLocation.X + iPowerCellWidth / 6 * 2 + iPowerCellWidth, pLocation.Y + (iBodyHeight - iPowerCellHeight) / 2, iPowerCellWidth, iPowerCellHeight);
                batteryPowerCellRectangle3 = new Rectangle(pLocation.X + iPowerCellWidth / 6 * 3 + iPowerCellWidth * 2, pLocation.Y + (iBodyHeight - iPowerCellHeight) / 2, iPowerCellWidth, iPowerCellHeight);
                batteryPowerCellRectangle4 = new Rectangle(pLocation.X + iPowerCellWidth / 6 * 4 + iPowerCellWidth * 3, pLocation.Y + (iBodyHeight - iPowerCellHeight) / 2, iPowerCellWidth, iPowerCellHeight);
                batteryPowerCellRectangle5 = new Rectangle(pLocation.X + iPowerCellWidth / 6 * 5 + iPowerCellWidth * 4, pLocation.Y + (iBodyHeight - iPowerCellHeight) / 2, iPowerCellWidth, iPowerCellHeight);
            }
            else
            {
                // The vertical layout swaps width and height and puts the terminal on top, so the
                // body starts 3 pixels lower.
                batteryBodyRectangle = new Rectangle(pLocation.X, pLocation.Y + iTopWidth, iBodyHeight, iBodyWidth);
                batteryTopRectangle = new Rectangle(pLocation.X + (iBodyHeight - iTopHeight) / 2, pLocation.Y, iTopHeight, iTopWidth);
                // Cells are counted up from the bottom: cell 1 starts at Y + 82 - 13 - 2 = Y + 67
                // and cell 5 at Y + 7, so the fill rises toward the terminal.
                batteryPowerCellRectangle1 = new Rectangle(pLocation.X + (iBodyHeight - iPowerCellHeight) / 2, pLocation.Y + iBodyWidth + iTopWidth - iPowerCellWidth - iPowerCellWidth / 6, iPowerCellHeight, iPowerCellWidth);
                batteryPowerCellRectangle2 = new Rectangle(pLocation.X + (iBodyHeight - iPowerCellHeight) / 2, pLocation.Y + iBodyWidth + iTopWidth - iPowerCellWidth * 2 - iPowerCellWidth / 6 * 2, iPowerCellHeight, iPowerCellWidth);
                batteryPowerCellRectangle3 = new Rectangle(pLocation.X + (iBodyHeight - iPowerCellHeight) / 2, pLocation.Y + iBodyWidth + iTopWidth - iPowerCellWidth * 3 - iPowerCellWidth / 6 * 3, iPowerCellHeight, iPowerCellWidth);
                batteryPowerCellRectangle4 = new Rectangle(pLocation.X + (iBodyHeight - iPowerCellHeight) / 2, pLocation.Y + iBodyWidth + iTopWidth - iPowerCellWidth * 4 - iPowerCellWidth / 6 * 4, iPowerCellHeight, iPowerCellWidth);
                batteryPowerCellRectangle5 = new Rectangle(pLocation.X + (iBodyHeight - iPowerCellHeight) / 2, pLocation.Y + iBodyWidth + iTopWidth - iPowerCellWidth * 5 - iPowerCellWidth / 6 * 5, iPowerCellHeight, iPowerCellWidth);
            }
        }

        /// <summary>
        /// The given status replaces the stored one before drawing. The Graphics object from the
        /// constructor must still be usable when this is called.
        /// </summary>
        internal void DrawBatteryIcon(enumBatteryPowerStatus PowerStatuesIncoming)
        {
            if (PowerStatuesIncoming != batteryPowerStatus)
            {
                batteryPowerStatus = PowerStatuesIncoming;
            }

            //***draw background
             graphicsObject.FillRectangle(BackGroundColorBrush, DrawingRectangle);

             // The fill of the whole footprint just above wipes out any cells drawn earlier, so a
             // lower level drawn over a higher one shows correctly.
             graphicsObject.FillRectangle(backBrush, batteryBodyRectangle);

            graphicsObject.FillRectangle(backBrush, batteryTopRectangle);

            //****draw power rectangles
            
            switch (batteryPowerStatus)
            {
                // Empty shows only the white body and terminal, and a status not listed in this
                // switch also fills no cells.
                case enumBatteryPowerStatus.Empty_0:
                    break;

                // The two lowest levels use the warning brushes from ColorDP, and three or more
                // cells use the dark gray brush.
                case enumBatteryPowerStatus.Low_1:
                    
                    graphicsObject.FillRectangle(AlmostEmptybatteryBrush, batteryPowerCellRectangle1);
                    break;
                case enumBatteryPowerStatus.Medium_Low_2:
                    graphicsObject.FillRectangle(NotFullBatteryBrush,
                         batteryPowerCellRectangle1);
                    graphicsObject.FillRectangle(NotFullBatteryBrush,
                         batteryPowerCellRectangle2);
                    break;
                case enumBatteryPowerStatus.Medium_3:
                    graphicsObject.FillRectangle(powerCellBrush, batteryPowerCellRectangle1);
                    graphicsObject.FillRectangle(powerCellBrush, batteryPowerCellRectangle2);
                    graphicsObject.FillRectangle(powerCellBrush, batteryPowerCellRectangle3);
                    break;
                case enumBatteryPowerStatus.Medium_High_4:
                    graphicsObject.FillRectangle(powerCellBrush, batteryPowerCellRectangle1);
                    graphicsObject.FillRectangle(powerCellBrush, batteryPowerCellRectangle2);
                    graphicsObject.FillRectangle(powerCellBrush, batteryPowerCellRectangle3);
                    graphicsObject.FillRectangle(powerCellBrush, batteryPowerCellRectangle4);
                    break;
                case enumBatteryPowerStatus.High_5:
                    graphicsObject.FillRectangle(powerCellBrush, batteryPowerCellRectangle1);
                    graphicsObject.FillRectangle(powerCellBrush, batteryPowerCellRectangle2);
                    graphicsObject.FillRectangle(powerCellBrush, batteryPowerCellRectangle3);
                    graphicsObject.FillRectangle(powerCellBrush, batteryPowerCellRectangle4);
                    graphicsObject.FillRectangle(powerCellBrush, batteryPowerCellRectangle5);
                    break;

            }
        }
    }
}
