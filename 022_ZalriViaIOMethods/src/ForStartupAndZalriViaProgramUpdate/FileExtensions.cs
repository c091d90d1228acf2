namespace ForStartupAndZalriViaProgramUpdate
{
    /// <summary>
    /// File names of the update files that FileMethods.FilterFileForDatabase picks out. The filter
    /// lowercases the file name first, so these are lowercase. The desktop build's SQL file is the
    /// one AreSqlDLLsPresent looks for, and its owner is the updater program that loads it (the
    /// Windows CE build, NorneRa, filters its updater programs the same way).
    /// </summary>
    public static class FileExtensions
    {
        public const string SqlOwner = "bribenia.exe";
        public const string SqlAux = "forstartupandprogramupdate.dll";
    }
}
