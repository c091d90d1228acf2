/*
 * Draws a five-cell battery gauge, laid out horizontally or vertically, onto a Graphics object
 * supplied by the caller. The constructor fixes the icon's size, computes every rectangle once
 * from the location, and stores the Graphics object for later drawing. DrawBatteryIcon then
 * repaints the background, the white casing and terminal, and a number of cells that matches the
 * given status. The status passed to the constructor is only stored; nothing is painted until
 * DrawBatteryIcon is called.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System.Drawing;

namespace TorlaLin.DrawingClasses.GraphicClasses
{
    public class BatteryPowerIcon
    {
        SolidBrush AlmostEmptybatteryBrush;
        SolidBrush NotFullBatteryBrush;
        SolidBrush backBrush;
        SolidBrush BackGroundColorBrush;
        SolidBrush powerCellBrush;
        /// <summary>
        /// Exposes the brush that paints the icon's full bounding area, so callers can clear the
        /// same region with the same colour.
        /// </summary>
        public SolidBrush BatteryPowerBackGroundBrush { get => BackGroundColorBrush; }

        Rectangle batteryBodyRectangle;
        int iBodyWidth;int iBodyHeight;

        Rectangle batteryTopRectangle;
        int iTopWidth;int iTopHeight;

        Rectangle batteryPowerCellRectangle1;
        Rectangle batteryPowerCellRectangle2;
        Rectangle batteryPowerCellRectangle3;
        Rectangle batteryPowerCellRectangle4;
        Rectangle batteryPowerCellRectangle5;
        int iPowerCellWidth;int iPowerCellHeight;

        enumBatteryPowerStatus batteryPowerStatus;

        Rectangle DrawingRectangle;
        /// <summary>
        /// The full bounds, including the terminal. Horizontally this is 82 by 22 pixels (79 + 3 by
        /// 22), and vertically it is 22 by 82.
        /// </summary>
        public Rectangle BatteryPowerRectangle { get => DrawingRectangle; }

        Point pLocation;
        Graphics graphicsObject;
        public BatteryPowerIcon(bool bDisplayHorizontally,enumBatteryPowerStatus batteryPowerStatusIncoming,Graphics graphicsObjectIncoming,Point pLocationIncoming)
        {
            pLocation  = pLocationIncoming;
            // Kept for every later DrawBatteryIcon call, so the caller must keep this Graphics
            // valid for as long as the icon is drawn.
            graphicsObject = graphicsObjectIncoming;
            batteryPowerStatus = batteryPowerStatusIncoming;

            backBrush = new SolidBrush(Color.White);
            powerCellBrush = new SolidBrush(Color.FromArgb(71, 71, 71));
            AlmostEmptybatteryBrush = new SolidBrush(ColorDP.BelowGroundColor);
            NotFullBatteryBrush = new SolidBrush(ColorDP.ExcavatorColor);
            BackGroundColorBrush = new SolidBrush(ColorDP.ZalriViaGreen);


            iBodyWidth = 79;
            iBodyHeight = 22;

			// The division is done on integers before the multiplication by 1.0, so 79 / 6 gives
			// 13 and the fraction is lost. Each cell is therefore 13 pixels wide, and
			// iPowerCellWidth / 6 gives a 2-pixel gap.
			iPowerCellWidth = (int)(iBodyWidth / 6 * 1.0);
            // 22 * 20 / 22 gives 20, which leaves a 1-pixel margin above and below each cell.
            iPowerCellHeight = iBodyHeight*20/22;

            // 79 / 20 gives 3 and 22 * 3 / 5 gives 13, so the terminal is 3 by 13 pixels, centred
            // 4 pixels down the body's 22-pixel side.
            iTopWidth = iBodyWidth/20;
            iTopHeight = iBodyHeight*3/5;

            if (bDisplayHorizontally)
            {
                DrawingRectangle = new Rectangle(pLocation.X,pLocation.Y,iBodyWidth + iTopWidth,iBodyHeight);
            }
            else
            {
                DrawingRectangle = new Rectangle(pLocation.X, pLocation.Y, iBodyHeight, iBodyWidth + iTopWidth);
            }

            // Horizontal layout: the terminal sits to the right of the body, and cell 1 is the
            // leftmost.
            if (bDisplayHorizontally)
            {

                batteryBodyRectangle =new Rectangle(pLocation.X,pLocation.Y,iBodyWidth,iBodyHeight);
                batteryTopRectangle = new Rectangle(pLocation.X+ iBodyWidth,pLocation.Y+(iBodyHeight-iTopHeight)/2,iTopWidth,iTopHeight);



                // Cell n starts at X + n * gap + (n - 1) * 13, with the gap computed as (13 / 6) *
                // n. This puts the cells at offsets 2, 17, 32, 47 and 62, and cell 5 ends at 75,
                // inside the 79-pixel body.
                batteryPowerCellRectangle1 = new Rectangle(
                    pLocation.X+iPowerCellWidth/6,
                    pLocation.Y + (iBodyHeight - iPowerCellHeight) / 2,
                    iPowerCellWidth,iPowerCellHeight);
				batteryPowerCellRectangle2 = new Rectangle(
                    pLocation.X + iPowerCellWidth/6*2 + iPowerCellWidth*1,
                    pLocation.Y + (iBodyHeight - iPowerCellHeight) / 2,
                    iPowerCellWidth, iPowerCellHeight);
				batteryPowerCellRectangle3 = new Rectangle(
                    pLocation.X + iPowerCellWidth / 6*3 + iPowerCellWidth*2,
                    pLocation.Y + (iBodyHeight - iPowerCellHeight) / 2,
                    iPowerCellWidth, iPowerCellHeight);
				batteryPowerCellRectangle4 = new Rectangle(
                    pLocation.X + iPowerCellWidth / 6*4 + iPowerCellWidth*3,
                    pLocation.Y + (iBodyHeight - iPowerCellHeight) / 2,
                    iPowerCellWidth, iPowerCellHeight);
				batteryPowerCellRectangle5 = new Rectangle(
                    pLocation.X + iPowerCellWidth / 6*5 + iPowerCellWidth*4,
                    pLocation.Y + (iBodyHeight - iPowerCellHeight) / 2,
                    iPowerCellWidth, iPowerCellHeight);
            }
            else
            {
                // Vertical layout: the body is shifted down by the terminal's 3 pixels, and the
                // terminal caps the top.
                batteryBodyRectangle = 
                    new Rectangle(
                        pLocation.X - 0, 
                        pLocation.Y + iTopWidth,
                        iBodyHeight,  
                        iBodyWidth
                    );

				batteryTopRectangle = 
                    new Rectangle(
                        pLocation.X + (iBodyHeight - iTopHeight) / 2,
                        pLocation.Y - 0,  
                        iTopHeight, 
                        iTopWidth
                    );



                // Cells are counted up from the bottom of the drawing area, which is at Y + 82.
                // Cell 1 starts at Y + 82 - 13 - 2 = Y + 67, and cell 5 at Y + 82 - 65 - 10 = Y +
                // 7. Each cell is 20 wide and 13 tall and sits 1 pixel in from the left.
                batteryPowerCellRectangle1 = new Rectangle(
                    pLocation.X + (iBodyHeight - iPowerCellHeight) / 2,
                    pLocation.Y + iBodyWidth + iTopWidth - iPowerCellWidth - iPowerCellWidth / 6,
                    iPowerCellHeight, iPowerCellWidth);

                batteryPowerCellRectangle2 = new Rectangle(
                    pLocation.X + (iBodyHeight - iPowerCellHeight) / 2,
                    pLocation.Y + iBodyWidth + iTopWidth - iPowerCellWidth * 2 - iPowerCellWidth / 6 * 2,
                    iPowerCellHeight, iPowerCellWidth);


                batteryPowerCellRectangle3 = new Rectangle(
                    pLocation.X + (iBodyHeight - iPowerCellHeight) / 2,
                    pLocation.Y + iBodyWidth + iTopWidth - iPowerCellWidth * 3 - iPowerCellWidth / 6 * 3,
                    iPowerCellHeight, iPowerCellWidth);


                batteryPowerCellRectangle4 = new Rectangle(
                    pLocation.X + (iBodyHeight - iPowerCellHeight) / 2,
                    pLocation.Y + iBodyWidth + iTopWidth - iPowerCellWidth * 4 - iPowerCellWidth / 6 * 4,
                    iPowerCellHeight, iPowerCellWidth);

                batteryPowerCellRectangle5 = new Rectangle(
                    pLocation.X + (iBodyHeight - iPowerCellHeight) / 2,
                    pLocation.Y + iBodyWidth + iTopWidth - iPowerCellWidth * 5 - iPowerCellWidth / 6 * 5,
                    iPowerCellHeight, iPowerCellWidth);
            }

        }
        public void DrawBatteryIcon(enumBatteryPowerStatus PowerStatuesIncoming)
        {
            // Overwrites the stored status, so the last call decides the state that is kept.
            batteryPowerStatus = PowerStatuesIncoming;
			// Painting the whole bounds first erases cells left over from an earlier, fuller
			// drawing, because a lower status paints fewer cells on top.
			graphicsObject.FillRectangle(BackGroundColorBrush, DrawingRectangle);
            graphicsObject.FillRectangle(backBrush,batteryBodyRectangle);
			graphicsObject.FillRectangle(backBrush, batteryTopRectangle);
			// Each level fills cells 1 to n. Levels 1 and 2 use the brushes from
			// ColorDP.BelowGroundColor and ColorDP.ExcavatorColor, and levels 3 to 5 use dark
			// grey. Empty_0, or any value no case matches, leaves only the empty casing.
			switch (batteryPowerStatus)
            {
                case enumBatteryPowerStatus.Empty_0:
                    break;
                case enumBatteryPowerStatus.Low_1:
					graphicsObject.FillRectangle(AlmostEmptybatteryBrush, batteryPowerCellRectangle1);
					break;
                case enumBatteryPowerStatus.Medium_Low_2:
					graphicsObject.FillRectangle(NotFullBatteryBrush, batteryPowerCellRectangle1);
					graphicsObject.FillRectangle(NotFullBatteryBrush, batteryPowerCellRectangle2);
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
