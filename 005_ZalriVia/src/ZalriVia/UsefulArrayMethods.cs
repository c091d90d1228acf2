using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZalriVia
{
    /// <summary>
    /// Array helpers shared by the whole program. Arrays are never changed in place: each method
    /// returns a new array (or sets the ref argument to one), so a caller keeps its old array
    /// until it stores the result.
    /// </summary>
    public static class UsefulArrayMethods
    {
        /// <summary>
        /// A copy of the array with the item added at the end. A null array counts as empty.
        /// </summary>
        public static T[] ExpandArray<T>(this T[] arrayIncoming, T itemToAdd)
        {
            T[] expanded = new T[(arrayIncoming == null ? 0 : arrayIncoming.Length) + 1];
            if (arrayIncoming != null)
            {
                Array.Copy(arrayIncoming, expanded, arrayIncoming.Length);
            }
            expanded[expanded.Length - 1] = itemToAdd;
            return expanded;
        }

        /// <summary>
        /// A copy of the first array with the items of the second added at the end.
        /// </summary>
        public static T[] ExpandArray<T>(this T[] arrayIncoming, T[] itemsToAdd)
        {
            return AddArray(arrayIncoming, itemsToAdd);
        }

        /// <summary>
        /// The items of the first array followed by those of the second. A null array counts as
        /// empty.
        /// </summary>
        public static T[] AddArray<T>(T[] firstArray, T[] secondArray)
        {
            List<T> list = new List<T>();
            if (firstArray != null)
            {
                list.AddRange(firstArray);
            }
            if (secondArray != null)
            {
                list.AddRange(secondArray);
            }
            return list.ToArray();
        }

        /// <summary>
        /// A copy of the array without the item at the index. An index outside the array gives an
        /// unchanged copy.
        /// </summary>
        public static T[] RemoveItem<T>(this T[] arrayIncoming, int iIndexToRemove)
        {
            List<T> list = new List<T>(arrayIncoming);
            if (iIndexToRemove >= 0 && iIndexToRemove < list.Count)
            {
                list.RemoveAt(iIndexToRemove);
            }
            return list.ToArray();
        }

        /// <summary>
        /// A copy of the array without its last item; an empty array stays empty.
        /// </summary>
        public static T[] DecreaseArray<T>(T[] arrayIncoming)
        {
            return RemoveLastElement(arrayIncoming);
        }

        /// <summary>
        /// A copy of the array without its last item; an empty array stays empty.
        /// </summary>
        public static T[] RemoveLastElement<T>(T[] arrayIncoming)
        {
            if (arrayIncoming.Length == 0)
            {
                return new T[0];
            }
            T[] shorter = new T[arrayIncoming.Length - 1];
            Array.Copy(arrayIncoming, shorter, shorter.Length);
            return shorter;
        }

        /// <summary>
        /// The names without every item equal to sToDelete, the rest in their order.
        /// </summary>
        public static string[] DeleteItemsThatsEqual(string sToDelete, string[] sArrayIncoming)
        {
            List<string> list = new List<string>();
            foreach (string s in sArrayIncoming)
            {
                if (s != sToDelete)
                {
                    list.Add(s);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// The names with repeats left out: each name is kept where it first occurs.
        /// </summary>
        public static string[] DeleteItemsThatsEqual(string[] sArrayIncoming)
        {
            List<string> list = new List<string>();
            foreach (string s in sArrayIncoming)
            {
                if (!list.Contains(s))
                {
                    list.Add(s);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// The items without those equal to the item just before them, so a run of equal items
        /// becomes one.
        /// </summary>
        public static T[] RemoveItemsThatEqualsPrevious<T>(T[] arrayIncoming)
        {
            List<T> list = new List<T>();
            for (int i = 0; i < arrayIncoming.Length; i++)
            {
                if (i == 0 || !EqualityComparer<T>.Default.Equals(arrayIncoming[i], arrayIncoming[i - 1]))
                {
                    list.Add(arrayIncoming[i]);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// True when the item is in the array.
        /// </summary>
        public static bool Exists<T>(T[] arrayIncoming, T item)
        {
            return Array.IndexOf(arrayIncoming, item) >= 0;
        }

        /// <summary>
        /// The index of the first name equal to sToFind, or -1.
        /// </summary>
        public static int GetIndex(string[] sArrayIncoming, string sToFind)
        {
            return Array.IndexOf(sArrayIncoming, sToFind);
        }

        /// <summary>
        /// The row of the item in a list, or 0 (the first row) when it is not there, so the result
        /// can always be selected.
        /// </summary>
        public static int GetSelectedIndex<T>(IList<T> items, T item)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (EqualityComparer<T>.Default.Equals(items[i], item))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// The largest value; int.MinValue for an empty array.
        /// </summary>
        public static int GetBiggestItem(int[] iArrayIncoming)
        {
            int iBiggest = int.MinValue;
            foreach (int i in iArrayIncoming)
            {
                if (i > iBiggest)
                {
                    iBiggest = i;
                }
            }
            return iBiggest;
        }

        /// <summary>
        /// The item in the middle of the array (index Length / 2).
        /// </summary>
        public static double GetMiddleItem(double[] dArrayIncoming)
        {
            return dArrayIncoming[dArrayIncoming.Length / 2];
        }

        /// <summary>
        /// The columns in the opposite order (the outer array reversed), the items of each column
        /// untouched.
        /// </summary>
        public static T[][] ReverseColumnsArrayArray<T>(T[][] arrayIncoming)
        {
            T[][] reversed = new T[arrayIncoming.Length][];
            for (int i = 0; i < arrayIncoming.Length; i++)
            {
                reversed[i] = arrayIncoming[arrayIncoming.Length - 1 - i];
            }
            return reversed;
        }

        /// <summary>
        /// Sets every item to a new value of its type.
        /// </summary>
        public static void IntitalizeAll<T>(ref T[] arrayIncoming) where T : new()
        {
            for (int i = 0; i < arrayIncoming.Length; i++)
            {
                arrayIncoming[i] = new T();
            }
        }

        /// <summary>
        /// The first array becomes a copy of the second, so later changes to either leave the
        /// other as it is.
        /// </summary>
        public static void SetValuesInSecondToFirst<T>(ref T[] firstArray, T[] secondArray)
        {
            firstArray = (T[])secondArray.Clone();
        }

        /// <summary>
        /// The screen points of a profile: each distance and height in metres times the pixels per
        /// metre, the height upwards (screen Y grows downward). fGradeTotalGain is set to the
        /// grade from the first to the last point (height change over distance), and stays as it
        /// was when the profile has no length.
        /// </summary>
        public static Point[] SetPointArrayToReturn(float[] fDistanceArray, float[] fHeightArray, float fMeterEqualsPixels, ref float fGradeTotalGain)
        {
            int iCount = Math.Min(fDistanceArray.Length, fHeightArray.Length);
            Point[] points = new Point[iCount];
            for (int i = 0; i < iCount; i++)
            {
                points[i] = new Point((int)Math.Round(fDistanceArray[i] * fMeterEqualsPixels, 0),
                                      (int)Math.Round(-fHeightArray[i] * fMeterEqualsPixels, 0));
            }
            if (iCount > 1 && fDistanceArray[iCount - 1] != fDistanceArray[0])
            {
                fGradeTotalGain = (fHeightArray[iCount - 1] - fHeightArray[0]) / (fDistanceArray[iCount - 1] - fDistanceArray[0]);
            }
            return points;
        }
    }
}
