namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows
{
    /// <summary>
    /// Pages of the reference mode details form: the bucket reference picture, the laser
    /// reference picture, and after them their number.
    /// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    internal enum PictureToDisplayNumberReferencemodeDetail
    {
        FirstPictureToDisplayDetailMenu,
        SecondPictureToDisplayDetailMenu,
        AmountOfRefenceInfoPictures
    }
}
