/*
 * Appends KOF records to the file at the given path plus ".kof": " 00" comments, fixed-width " 05"
 * points, and the " 09 91" and " 09 99" line markers that Kof_Reader parses. Each public method
 * opens the file for append, writes one line and closes it again. It does nothing if the file does
 * not already exist, and any exception is swallowed. Point numbers come from a per-instance
 * counter that starts at 0, so every new writer numbers its first point 1, even on a file that
 * already holds points.
 */
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Kof
{
  class Kof_Writer
  {
    private const string sSpace = " ";
    private MainMenuForm mainMenuForm;
    private string sKofFileAddress;
    private int iNumberOfPointsInFile;

    #region Initialization
    internal Kof_Writer(string sKofFileAddressIncomingWithoutFileEnding, MainMenuForm mainMenuFormIncoming)
    {
      this.sKofFileAddress = sKofFileAddressIncomingWithoutFileEnding + ".kof";
      this.mainMenuForm = mainMenuFormIncoming;
    }
    #endregion

    #region Write comment
    internal void WriteComment(string sIncoming)
    {
      if (System.IO.File.Exists(this.sKofFileAddress))
      {
        try
        {
          using (System.IO.StreamWriter w = System.IO.File.AppendText(this.sKofFileAddress))
          {
            w.WriteLine(" 00" + " " + sIncoming);
            w.Flush();
          }
        }
        catch { }
      }

    }
    #endregion

    #region Write point to file
    /// <summary>
    /// Returns false on every path, including after a successful write.
    /// </summary>
    internal bool AddPoint(string sXincoming, string sYincoming, string sZincoming, string sCode, string sCalculationCode, string sRemark)
    {
      if (System.IO.File.Exists(this.sKofFileAddress))
      {
        try
        {
          using (System.IO.StreamWriter w = System.IO.File.AppendText(this.sKofFileAddress))
          {
            // The counter rises before the fields are built so that the written line carries the
            // new number, and it rises only after the file opened.
            this.iNumberOfPointsInFile++;
            w.WriteLine(GetCoordinateText(GetCoordinateStringArray(sXincoming, sYincoming, sZincoming, sCode, sCalculationCode, sRemark)));
            w.Flush();
          }
        }
        catch { }
      }

      return false;
    }

    private string[] GetCoordinateStringArray(string sXIncoming, string sYIncoming, string sZIncoming, string sCode, string sCalculationCode, string sRemark)
    {
      // Coordinates are rounded to 3 decimals here, and again in GetCoordinateText.
      return new string[] { " 05", this.iNumberOfPointsInFile.ToString(), sCode, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sXIncoming, 3), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sYIncoming, 3), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sZIncoming, 3), sCalculationCode, sRemark };
    }

    /// <summary>
    /// Pads on the right or truncates to exactly the given width; for example, "AB" with width 4
    /// becomes "AB  ".
    /// </summary>
    private string SetTextLeft(string sTextIncoming, int iNumberOfCharacters)
    {
      while (sTextIncoming.Length < iNumberOfCharacters)
        sTextIncoming += sSpace;
      if (sTextIncoming.Length > iNumberOfCharacters)
        sTextIncoming = sTextIncoming.Substring(0, iNumberOfCharacters);
      return sTextIncoming;
    }

    /// <summary>
    /// Pads on the left to right-align the text. Truncation keeps the leftmost characters, so an
    /// over-long value loses its last digits.
    /// </summary>
    private string SetTextRight(string sTextIncoming, int iNumberOfCharacters)
    {
      while (sTextIncoming.Length < iNumberOfCharacters)
        sTextIncoming = sSpace + sTextIncoming;
      if (sTextIncoming.Length > iNumberOfCharacters)
        sTextIncoming = sTextIncoming.Substring(0, iNumberOfCharacters);
      return sTextIncoming;
    }

    /// <summary>
    /// Gives an empty string unless exactly eight fields are passed. The widths 3+1, 10+1, 8+1,
    /// 12+1, 11+1, 8+1 put the number at column 4, the code at 15, X at 24, Y at 37 and Z at 49,
    /// which are the offsets Kof_Reader reads.
    /// </summary>
    private string GetCoordinateText(string[] sIncoming)
    {
      string sReturnText = "";
      if (sIncoming.Length == 8)
      {
        for (int i = 0; i < sIncoming.Length; i++)
        {
          switch (i)
          {
            case 0: sReturnText = sIncoming[i] + sSpace; break;
            case 1: sReturnText = sReturnText + SetTextLeft(sIncoming[i], 10) + sSpace; break;
            case 2: sReturnText = sReturnText + SetTextLeft(sIncoming[i], 8) + sSpace; break;
            case 3: sReturnText = sReturnText + SetTextRight(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sIncoming[i], 3), 12) + sSpace; break;
            case 4: sReturnText = sReturnText + SetTextRight(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sIncoming[i], 3), 11) + sSpace; break;
            case 5: sReturnText = sReturnText + SetTextRight(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sIncoming[i], 3), 8) + sSpace; break;
            case 6: sReturnText = sReturnText + SetTextLeft(sIncoming[i], 2) + sSpace; break;
            case 7: sReturnText = sReturnText + SetTextLeft(sIncoming[i], 7); break;
          }
        }
      }
      return sReturnText;
    }

    /// <summary>
    /// Every field, the last one included, is followed by a space.
    /// </summary>
    private string GetHeaderText(string[] sIncoming)
    {
      string sReturnText = "";
      for (int i = 0; i < sIncoming.Length; i++)
        sReturnText = sReturnText + sIncoming[i] + sSpace;
      return sReturnText;
    }
    #endregion

    #region Write end line
    internal void WriteLineEnd()
    {
      if (System.IO.File.Exists(this.sKofFileAddress))
      {
        try
        {
          using (System.IO.StreamWriter w = System.IO.File.AppendText(this.sKofFileAddress))
          {
            // Closes the current line; Kof_Reader uses this marker to record an end index.
            w.WriteLine(" 09 99");
            w.Flush();
          }
        }
        catch { }
      }
    }

    internal void AddLineStart()
    {
      if (System.IO.File.Exists(this.sKofFileAddress))
      {
        try
        {
          using (System.IO.StreamWriter w = System.IO.File.AppendText(this.sKofFileAddress))
          {
            // Opens a line; Kof_Reader records the next point's index as its start.
            w.WriteLine(" 09 91");
            w.Flush();
          }
        }
        catch { }
      }
    }
    #endregion
  }
}
