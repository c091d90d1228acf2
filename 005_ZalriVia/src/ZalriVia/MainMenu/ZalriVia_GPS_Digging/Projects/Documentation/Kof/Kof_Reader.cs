/*
 * Reads a KOF text file into memory when constructed, then parses its fixed-column records into a
 * ZalriViaBackGroundMapStruct. Lines starting " 05" (underscores count as spaces) are points with
 * a number and X/Y/Z, " 09 91" and " 09 93" open a line, and " 09 99" and " 09 96" close one,
 * where " 09 96" repeats the line's first point. GetZalriViaBackGroundMapStruct drives the parse:
 * ExtractPointsFromKof fills parallel coordinate arrays and start/end index lists, and then the
 * height fallback, vector building and single-point detection follow. The field
 * sNumberToStoreArray is filled by the parse and read afterwards.
 */
using System;
using System.Collections;
using System.IO;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using IxraVo.Vector;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Kof
{
  class Kof_Reader
  {
    private const string sWhiteSpace = " ";
    private string sKofFileAddress;
    private string[] sAllInfo;
    private MainMenuForm mainMenuForm;
    private int iWhereWeAre;
    private string[] sNumberToStoreArray;

    #region Initialization
    /// <summary>
    /// The whole file is read here, so a missing or unreadable path makes construction throw from
    /// StreamReader.
    /// </summary>
    internal Kof_Reader(string sKofFileAddressIncoming, MainMenuForm mainMenuFormIncoming)
    {
      this.sKofFileAddress = sKofFileAddressIncoming;
      this.mainMenuForm = mainMenuFormIncoming;
      this.GetAllInformationInKofFile();
    }

    /// <summary>
    /// Each text line becomes one element of sAllInfo, in file order, and an empty file gives an
    /// empty array.
    /// </summary>
    internal void GetAllInformationInKofFile()
    {
      this.sAllInfo = new string[0];
      ArrayList tempArray = new ArrayList(this.sAllInfo);
      string sKofLine;

      using (StreamReader sr = new StreamReader(this.sKofFileAddress))
      {
        while ((sKofLine = sr.ReadLine()) != null)
          tempArray.Add(sKofLine);
      }

      this.sAllInfo = (string[])tempArray.ToArray(typeof(string));
    }
    #endregion

    #region Settings methods
    /// <summary>
    /// The order matters: ExtractPointsFromKof must run first because it fills the Z array and
    /// sNumberToStoreArray, and dVectorArray must exist before GetSinglePointsNotInLines walks it.
    /// </summary>
    internal ZalriViaBackGroundMapStruct GetZalriViaBackGroundMapStruct()
    {
      double[] dX_Array;
      double[] dY_Array;
      double[] dZ_Array;
      int[] arrayTemp1, arrayTemp2;

      ZalriViaBackGroundMapStruct digTemp = new ZalriViaBackGroundMapStruct(Path.GetFileNameWithoutExtension(this.sKofFileAddress), ZalriViaBackGroundMapStruct.TypeOfBackGround.LinesReadFromXMLFile);
      digTemp.WithLines = this.ExtractPointsFromKof(out dX_Array, out dY_Array, out dZ_Array, out arrayTemp1, out arrayTemp2);
      digTemp.bHeightInformationPresent = this.IsHeightInfoThere(dZ_Array);
      // If every Z is zero, or there are no points, every height is set to the Z of
      // mainMenuForm.ValueToSubtractFromEverything.
      if (!digTemp.bHeightInformationPresent)
        this.SetHeightdZArray(ref dZ_Array,  this.mainMenuForm.ValueToSubtractFromEverything.Z);
      digTemp = InitializeVectorArray(digTemp, dX_Array, dY_Array, dZ_Array);

      if (digTemp.WithLines)
      {
        // Row 0 holds the start indices and row 1 the end indices, so pair i covers points
        // start[i] through end[i], both inclusive.
        digTemp.iStart_StopLinesArray = new int[2][] { arrayTemp1, arrayTemp2 };

        this.GetSinglePointsNotInLines(ref digTemp);

        digTemp.sNameOfPoints = this.sNumberToStoreArray;
      }
      else
      {
        // If no line was closed, the struct is treated as loose points and no start/stop array is
        // set.
        digTemp.typeOfBackGound = ZalriViaBackGroundMapStruct.TypeOfBackGround.PointsReadFromFile;
        digTemp.sNameOfPoints = this.sNumberToStoreArray;
      }
      return digTemp;
    }

    private void GetSinglePointsNotInLines(ref ZalriViaBackGroundMapStruct digTemp)
    {
      for (int i = 0; i < digTemp.dVectorArray.Length; i++)
        if (this.NotInLineArray(i, digTemp.iStart_StopLinesArray))
          digTemp.indexSingleCoordinates.Add(i);
    }

    /// <summary>
    /// Walks the ranges in stored order and assumes the start indices ascend. For example, with
    /// starts {0,5} and ends {3,8}, index 4 passes the first range and is below 5, so it gives
    /// true, while index 6 falls inside [5,8] and gives false.
    /// </summary>
    private bool NotInLineArray(int index, int[][] p)
    {
      for (int i = 0; i < p[0].Length; i++)
      {
        if (index < p[0][i])
          return true;
        else if ((index >= p[0][i]) && (index <= p[1][i]))
          return false;
      }
      return true;
    }

    private void SetHeightdZArray(ref double[] ArrayIncoming, double dHeightToSet)
    {
      for (int i = 0; i < ArrayIncoming.Length; i++)
        ArrayIncoming[i] = dHeightToSet;
    }

    /// <summary>
    /// Returns true as soon as any value is nonzero, and false for an empty array.
    /// </summary>
    private bool IsHeightInfoThere(double[] dIncoming)
    {
      for (int i = 0; i < dIncoming.Length; i++)
        if (dIncoming[i] != 0)
          return true;
      return false;
    }
    #endregion

    #region Read point information
    /// <summary>
    /// Returns true once at least one line end with an end index above 0 has been recorded. All
    /// lists grow in step, so point i has its X, Y, Z and number at index i. Scanning starts at
    /// iWhereWeAre, which this class never assigns, so it stays 0.
    /// </summary>
    private bool ExtractPointsFromKof(out double[] dX_Array, out double[] dY_Array, out double[] dZ_Array, out int[] iLinesArrayStartIncoming, out int[] iLinesArrayEndIncoming)
    {
      int iLinesIndex = -1;
      bool bIsWithLines = false;

      dX_Array = new double[0];
      ArrayList dX_ArrayList = new ArrayList(dX_Array);
      dY_Array = new double[0];
      ArrayList dY_ArrayList = new ArrayList(dY_Array);
      dZ_Array = new double[0];
      ArrayList dZ_ArrayList = new ArrayList(dZ_Array);

      sNumberToStoreArray = new string[0];
      ArrayList NumberArrayList = new ArrayList(sNumberToStoreArray);

      iLinesArrayStartIncoming = new int[0];
      ArrayList tempArrayListLineStart = new ArrayList(iLinesArrayStartIncoming);
      iLinesArrayEndIncoming = new int[0];
      ArrayList tempArrayListLineEnd = new ArrayList(iLinesArrayEndIncoming);
      dVector3 firstVector = new dVector3();


      int iNumberOfCoordinates = 0;
      int iNumberOfLineCoordinates = 0;
      bool bIsFirstCoordinateInLine = true;
      string sNumberOfPointToStore = "";
      for (int i = this.iWhereWeAre; i < this.sAllInfo.Length; i++)
      {

        // The leading space is part of the record code, matching the " 05" that Kof_Writer writes.
        if ((this.sAllInfo[i].Replace("_", " ")).StartsWith(" 05"))
        {
          dVector3 currentCoordinate = GetCoordinates(this.sAllInfo[i]);
          sNumberOfPointToStore = GetCoordinateNumber(sAllInfo[i]);
          // The first point after a line start is kept so that a " 09 96" close can repeat it.
          if (bIsFirstCoordinateInLine)
          {
            firstVector.X = currentCoordinate.X;
            firstVector.Y = currentCoordinate.Y;
            firstVector.Z = currentCoordinate.Z;
          }
          bIsFirstCoordinateInLine = false;
          AddVector(dX_ArrayList, dY_ArrayList, dZ_ArrayList, ref iNumberOfCoordinates, currentCoordinate);
          NumberArrayList.Add(sNumberOfPointToStore);
        }

        // The start index is the index of the next point to be added. If starts now exceed ends by
        // two, the previous line was never closed, so it is ended at the last point. For example,
        // starts {0} with points 0 to 2 and then a new start gives starts {0,3}, and end 2 is
        // added.
        if (((this.sAllInfo[i].Replace("_", " ")).StartsWith(" 09 91")) || ((this.sAllInfo[i].Replace("_", " ")).StartsWith(" 09 93")))
        {
          bIsFirstCoordinateInLine = true;
          tempArrayListLineStart.Add(iNumberOfCoordinates);
          if (tempArrayListLineStart.Count > tempArrayListLineEnd.Count + 1)
            tempArrayListLineEnd.Add(iNumberOfCoordinates - 1);
          iNumberOfLineCoordinates++;
        }
        if (((this.sAllInfo[i].Replace("_", " ")).StartsWith(" 09 99"))|| ((this.sAllInfo[i].Replace("_", " ")).StartsWith(" 09 96")))
        {
          // The closing point reuses the last point number read, not a new one.
          if ((this.sAllInfo[i].Replace("_", " ")).StartsWith(" 09 96"))
          {
            AddVector(dX_ArrayList, dY_ArrayList, dZ_ArrayList, ref iNumberOfCoordinates, firstVector);
            NumberArrayList.Add(sNumberOfPointToStore);
          }

          iNumberOfLineCoordinates = 0;
          // An end at index 0 or below, such as a line with a single point at the very start, is
          // not recorded.
          int iEndPos = iNumberOfCoordinates - 1;
          if (iEndPos > 0)
          {
            tempArrayListLineEnd.Add(iEndPos);
            // An end without a matching start gets the start one past the previous end. For
            // example, points 0 to 3 followed by " 09 99" with no start give ends {3} and starts
            // {0}, since iLinesIndex begins at -1.
            if (tempArrayListLineEnd.Count > tempArrayListLineStart.Count)
              tempArrayListLineStart.Add(iLinesIndex + 1);
            iLinesIndex = iEndPos;
            bIsWithLines = true;
          }
        }
      }

      dX_Array = (double[])dX_ArrayList.ToArray(typeof(double));
      dY_Array = (double[])dY_ArrayList.ToArray(typeof(double));
      dZ_Array = (double[])dZ_ArrayList.ToArray(typeof(double));
      sNumberToStoreArray = (string[])NumberArrayList.ToArray(typeof(string));

      // A final start with no end is dropped, so both arrays pair up. Only one entry is removed.
      if ((bIsWithLines) && (tempArrayListLineStart.Count != tempArrayListLineEnd.Count))
        tempArrayListLineStart.RemoveAt(tempArrayListLineStart.Count - 1);
      iLinesArrayStartIncoming = (int[])tempArrayListLineStart.ToArray(typeof(int));
      iLinesArrayEndIncoming = (int[])tempArrayListLineEnd.ToArray(typeof(int));
      return bIsWithLines;
    }

    /// <summary>
    /// The count rises together with the lists, so it always equals their length and is used as the
    /// next point's index.
    /// </summary>
    private static void AddVector(ArrayList dX_ArrayList, ArrayList dY_ArrayList, ArrayList dZ_ArrayList, ref int iNumberOfCoordinates, dVector3 d)
    {
      dX_ArrayList.Add(d.X);
      dY_ArrayList.Add(d.Y);
      dZ_ArrayList.Add(d.Z);
      iNumberOfCoordinates++;
    }

    /// <summary>
    /// Expects the three arrays to have equal length and builds one vector per index.
    /// </summary>
    private static ZalriViaBackGroundMapStruct InitializeVectorArray(ZalriViaBackGroundMapStruct digTemp, double[] dX_Array, double[] dY_Array, double[] dZ_Array)
    {
      dVector3[] dVectorArray = new dVector3[dX_Array.Length];
      for (int i = 0; i < dVectorArray.Length; i++)
        dVectorArray[i] = new dVector3(dX_Array[i], dY_Array[i], dZ_Array[i]);
      digTemp.dVectorArray = dVectorArray;
      return digTemp;
    }

    /// <summary>
    /// Collects index i+1 for each point equal in X, Y and Z to the one before it, then removes
    /// those indices from the end backwards so earlier indices stay valid. For example, X values
    /// {1,1,1} give {1,2}, reversed to {2,1}. The lists must hold the same values as the arrays.
    /// </summary>
    private static void RemoveDuplicatesFollowingEachOther(ref double[] dX_Array, ArrayList dX_ArrayList, ref double[] dY_Array, ArrayList dY_ArrayList, ref double[] dZ_Array, ArrayList dZ_ArrayList)
    {
      int[] intensToDelete = new int[0];
      ArrayList tempArrayList = new ArrayList(intensToDelete);
      for (int i = 0; i < dX_Array.Length - 1; i++)
        if ((dX_Array[i] == dX_Array[i + 1]) && (dY_Array[i] == dY_Array[i + 1]) && (dZ_Array[i] == dZ_Array[i + 1]))
          tempArrayList.Add(i + 1);
      intensToDelete = (int[])tempArrayList.ToArray(typeof(int));
      Array.Reverse(intensToDelete);

      for (int i = 0; i < intensToDelete.Length; i++)
      {
        dX_ArrayList.RemoveAt(intensToDelete[i]);
        dY_ArrayList.RemoveAt(intensToDelete[i]);
        dZ_ArrayList.RemoveAt(intensToDelete[i]);
      }

      dX_Array = (double[])dX_ArrayList.ToArray(typeof(double));
      dY_Array = (double[])dY_ArrayList.ToArray(typeof(double));
      dZ_Array = (double[])dZ_ArrayList.ToArray(typeof(double));
    }

    /// <summary>
    /// A " 05" line is split into fields, and any parse failure gives an empty array. A " 00"
    /// comment line is returned whole as a single element, and any other line gives an empty array.
    /// </summary>
    private string[] ReturnStringArrayOfKofLine(string sKofLineIncoming)
    {
      string[] sReturnArray = new string[0];
      if (sKofLineIncoming.StartsWith(" 05"))
        try
        {
          GetStringArrayCoordinates(out sReturnArray, sKofLineIncoming);
        }
        catch { sReturnArray = new string[0]; }
      else if (sKofLineIncoming.StartsWith(" 00"))
      {
        sReturnArray = new string[1];
        sReturnArray[0] = sKofLineIncoming;
      }
      return sReturnArray;
    }

    private string GetCoordinateNumber(string sKofLineIncoming)
    {
      string[] sStringArrayCoordinates = new string[0];
      this.GetStringArrayCoordinates(out sStringArrayCoordinates, sKofLineIncoming);
      // Field 1 is the 10-character number column with every space removed.
      return sStringArrayCoordinates[1].Replace(" ", "");
    }

    private dVector3 GetCoordinates(string sKofLineIncoming)
    {
      string[] sStringArrayCoordinates = new string[0];
      this.GetStringArrayCoordinates(out sStringArrayCoordinates, sKofLineIncoming);

      // Fields 3, 4 and 5 are the X, Y and Z columns.
      return new dVector3(ZalriVia_ConvertClass.ToDoubleFull(sStringArrayCoordinates[3]), ZalriVia_ConvertClass.ToDoubleFull(sStringArrayCoordinates[4]), ZalriVia_ConvertClass.ToDoubleFull(sStringArrayCoordinates[5]));
    }

    /// <summary>
    /// Column positions match the widths that Kof_Writer.GetCoordinateText produces. A line too
    /// short for the X or Y column throws, while a line too short for Z gets "00000000".
    /// </summary>
    private void GetStringArrayCoordinates(out string[] sStringArrayToReturn, string sKofLineIncoming)
    {
      sStringArrayToReturn = new string[8];

      sStringArrayToReturn[0] = sKofLineIncoming.Substring(0, 3);//container
      sStringArrayToReturn[1] = sKofLineIncoming.Substring(4, 10);//Number
      sStringArrayToReturn[2] = sKofLineIncoming.Substring(15, 8);//Code
      sStringArrayToReturn[3] = sKofLineIncoming.Substring(24, 12);//X
      sStringArrayToReturn[4] = sKofLineIncoming.Substring(37, 11);//Y
      try
      {
        sStringArrayToReturn[5] = sKofLineIncoming.Substring(49, 8);//Z
      }
      catch { sStringArrayToReturn[5] = "00000000"; }
      sStringArrayToReturn[6] = "";
      sStringArrayToReturn[7] = "";//Remark
    }
    #endregion
  }
}
