/*
 * Value record holding a 3D position, a bucket height, a line flag and a line number.
 */
using Microsoft.DirectX;
using System;

namespace TorlaLin.Forms.MainMenu
{
    public struct shortDocumentationStruct
    {
        public Vector3 Position { get; set; }

        public float HeightOfBucket { get; set; }

        public bool Line { get; set; }

        public Int32 LineNumber { get; set; }
    }
}
