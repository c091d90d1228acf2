/*
 * Builds an image-only menu button of the special kind, sized and placed from a given rectangle.
 * The constructor stores the owning form first, because every pen colour is derived from that
 * form's colorToSHow value through ReturnColorAfterSettings. It then creates 64 one-pixel pens:
 * four sides with eight levels each, once for the resting state and once for the pushed state.
 * Next it picks the image offset and size reduction from the button type code. AdjustToScreenSize
 * is called last, once size, location, pens and offsets are assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GlobalMethodNamespace;
using SetRightColourSettingsForDayAndNightClassNamespace;

namespace ZalriVia.GraphicClasses
{
	internal partial class MenuPictureBoxButton: System.Windows.Forms.PictureBox
	{
		#region constructors		

			#region constructor5_OnlyImage_SpecialButtons
				/// <summary>
				/// The button type code chooses the image layout: 1 and 2 get the same offsets, and
				/// 3 centres the image horizontally. Any other value matches no case, so this
				/// constructor leaves iXImagePosition, iYImagePosition and both reductions
				/// unassigned. backColor is stored as the normal fill, while backColorWhenPressed
				/// feeds both its field and the brush created below.
				/// </summary>
				internal MenuPictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed, int iButtonTypeIncoming)
				{
					// This must come before the pen block, since each pen reads
					// mainMenuForm.colorToSHow. A null form would throw there, before any pen is
					// created.
					mainMenuForm = mainMenuFormIncoming;
					// The Disposed handler is attached before any pens or brushes exist, so it is
					// already in place whenever the control is later disposed.
					this.Disposed += new EventHandler(this.PictureBoxButton_Disposed);					
					// Records which constructor built this instance, together with the fixed
					// four-pixel border thickness set next.
					ClassCreatedBy = enumClassCreatedBy.Constructor5_OnlyImage_SpecialButtons;
					PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;
					rectImage = imgRectangleIncoming;
					colButtonBackColor = backColor;
					colButtonBackColorWhenPressed = backColorWhenPressed;
					// The brush takes the pressed colour, not the normal back colour. Color is a
					// value type, so the brush keeps its own copy: reassigning
					// colButtonBackColorWhenPressed later does not change sb unless a new brush is
					// made.
					sb = new SolidBrush(colButtonBackColorWhenPressed);					
					iButtonType_Constructor5 = iButtonTypeIncoming;
					// Size and Location are copied from the rectangle here, before the switch,
					// because case 3 reads this.Width. With a rectangle at (10, 20) sized 100 x
					// 40, the control becomes 100 x 40 at (10, 20).
					this.Size = new Size(rectImage.Width, rectImage.Height);
					this.Location = new Point(rectImage.X, rectImage.Y);
					
					#region PenDeclarationsForArrows
						#region PenDeclarationsForTopArrows
							// Each pen colour comes from ReturnColorAfterSettings, given the
							// form's colorToSHow and a red, green, blue triple. Within a side,
							// levels two to seven share one triple, while levels one and eight
							// have their own. Every call makes a new Pen object, so each button
							// owns its own set of pens.
							LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,255,255,255),1);		
							LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,246,244,208),1);		
							LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,246,244,208),1);		
							LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,246,244,208),1);		
							LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,246,244,208),1);		
							LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,246,244,208),1);	
							LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,246,244,208),1);	
							LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,246,243,205),1);	
						#endregion
						#region PenDeclarationsForBottomArrows
							// The bottom set uses lower component values than the top set at every
							// level, for example 196,194,158 against 246,244,208 at levels two to
							// seven. Level one is 225,224,206 and level eight is 219,217,177.
							LevelOneBottomTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,225,224,206),1);		
							LevelTwoBottomTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,196,194,158),1);		
							LevelThreeBottomTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,196,194,158),1);		
							LevelFourBottomTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,196,194,158),1);		
							LevelFiveBottomTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,196,194,158),1);		
							LevelSixBottomTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,196,194,158),1);	
							LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,196,194,158),1);
							LevelEightBottomTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,219,217,177),1);	
						#endregion			
						#region PenDeclarationsForLeftArrows
							// The left triples stay close to the top ones, for example 248,247,220
							// at levels two to seven against 246,244,208 for the top.
							LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,247,245,214),1);		
							LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,248,247,220),1);		
							LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,248,247,220),1);		
							LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,248,247,220),1);		
							LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,248,247,220),1);		
							LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,248,247,220),1);	
							LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,248,247,220),1);	
							LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,244,242,199),1);	
						#endregion	
						#region PenDeclarationsForRightArrows
							// The right set has the lowest values of the four resting sides:
							// 146,145,118 at levels two to seven, 171,169,138 at level one and
							// 231,229,186 at level eight.
							LevelOneRightTargetArrowPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,171,169,138),1);		
							LevelTwoRightTargetArrowPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,146,145,118),1);		
							LevelThreeRightTargetArrowPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,146,145,118),1);		
							LevelFourRightTargetArrowPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,146,145,118),1);		
							LevelFiveRightTargetArrowPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,146,145,118),1);		
							LevelSixRightTargetArrowPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,146,145,118),1);	
							LevelSevenRightTargetArrowPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,146,145,118),1);	
							LevelEightRightTargetArrowPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,231,229,186),1);		
						#endregion	
					#endregion
					#region PenDeclarationsForClickedArrows
						#region PenDeclarationsForTopClickedArrows
							// The pushed pens follow the same side-and-level layout as the resting
							// pens, with their own triples. For the top, level one is 255,255,255,
							// levels two to seven are 254,214,50 and level eight is 254,212,38.
							LevelOneTopPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,255,255,255),1);					
							LevelTwoTopPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50),1);					
							LevelThreeTopPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50),1);					
							LevelFourTopPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50),1);					
							LevelFiveTopPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50),1);					
							LevelSixTopPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50),1);	
							LevelSevenTopPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50),1);	
							LevelEightTopPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,212,38),1);	
						#endregion
						#region PenDeclarationsForBottomClickedArrows
							// The bottom pushed levels two to seven all use 205,164,0; level one
							// (230,209,127) and level eight (230,184,0) differ.
							LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,230,209,127),1);					
							LevelTwoBottomPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0),1);					
							LevelThreeBottomPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0),1);				
							LevelFourBottomPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0),1);					
							LevelFiveBottomPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0),1);					
							LevelSixBottomPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0),1);	
							LevelSevenBottomPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0),1);	
							LevelEightBottomPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,230,184,0),1);	
						#endregion			
						#region PenDeclarationsForLeftClickedArrows
							// On the left pushed side, levels one to seven share 254,225,102 and
							// only level eight differs, at 254,204,0.
							LevelOneLeftPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102),1);					
							LevelTwoLeftPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102),1);					
							LevelThreeLeftPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102),1);					
							LevelFourLeftPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102),1);					
							LevelFiveLeftPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102),1);					
							LevelSixLeftPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102),1);	
							LevelSevenLeftPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102),1);	
							LevelEightLeftPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,204,0),1);	
						#endregion						
						#region PenDeclarationsForRightClickedArrows
							// On the right pushed side, level one is 204,163,0, levels two to
							// seven are 153,122,0 and level eight is 229,184,0. These are the
							// lowest pushed values.
							LevelOneRightPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,204,163,0),1);					
							LevelTwoRightPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0),1);					
							LevelThreeRightPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0),1);					
							LevelFourRightPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0),1);					
							LevelFiveRightPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0),1);					
							LevelSixRightPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0),1);	
							LevelSevenRightPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0),1);	
							LevelEightRightPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,229,184,0),1);	
						#endregion	
					#endregion							
					
					// Selects the image placement from the button type stored above. No default
					// branch exists, so an unknown code falls through with no assignments.
					switch(iButtonType_Constructor5)
						{
							#region 1=StandardMenuImages
								// Puts the image 4 pixels from the left and 5 from the top, with
								// both width and height reduced by 65.
								case 1: iXImagePosition = 4;iYImagePosition = 5;
									iImageWidthReduction = 65;iImageHeightReduction = 65;
									break;
							#endregion
							#region 2=GraphicsPictureBox
								// Same values as case 1; the two codes currently differ only by
								// number.
								case 2: iXImagePosition = 4;iYImagePosition = 5;
									iImageWidthReduction = 65;iImageHeightReduction = 65;
									break;
							#endregion
							#region 3=AlarmButton
								// Uses a larger reduction of 70 and centres the image
								// horizontally. X is half the control width, rounded, minus 30; a
								// 100-pixel-wide button gives Round(50.0) - 30 = 20. Because
								// Math.Round rounds to even, a 101-pixel width gives Round(50.5) =
								// 50, so X is 20. If the width is under 60, X becomes negative.
								case 3: iImageWidthReduction = 70;iImageHeightReduction = 70;
									iXImagePosition = (int)(Math.Round(this.Width/2d)-30);
									iYImagePosition = 5;
									break;
							#endregion	
						}				
					// Runs only after the size, location and image offsets are all assigned, so it
					// starts from the final constructor values whichever button type was given.
					AdjustToScreenSize();					
				}
			#endregion

		#endregion
	}
}
