/*
 * Appends raw bytes to a log file in a shared folder. SetDirectory checks and stores the folder
 * for all later instances. Each constructor uses that folder, or the current directory when none
 * is set, and opens the file for appending. If the folder fails the check or the file cannot be
 * opened, the writer stays null and Write2 quietly does nothing.
 */
using System;
using System.Diagnostics;
using System.IO;

sealed class LogWriter : IDisposable
{
    /// <summary>
    /// Empty until SetDirectory succeeds; once set, it ends with a directory separator, so the
    /// constructor can append the filename directly.
    /// </summary>
    private static string logLocation = string.Empty;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool disposed;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private StreamWriter writer;

    internal LogWriter(string filename)
    {
        string folder = logLocation;
        if (folder.Length == 0) folder = $"{Directory.GetCurrentDirectory()}{Path.DirectorySeparatorChar}";
        // The folder is created only when its parent exists and passes the write check.
        if (!Directory.Exists(folder) && IsFolderValid(Directory.GetParent(folder).FullName)) Directory.CreateDirectory(folder);
        if (!IsFolderValid(folder)) return;

        try
        {
            // The second argument opens the file in append mode, so earlier log content is kept.
            writer = new StreamWriter(folder + filename, true);
            writer.AutoFlush = true;
        }
        catch (System.IO.IOException) { }
        catch (System.UnauthorizedAccessException) { }
    }

    ~LogWriter()
    {
        Dispose(false);
    }

    public string FilePath()
    {
        return ((FileStream)writer.BaseStream).Name;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    internal static bool SetDirectory(string folderPath)
    {           
        if (folderPath.IndexOfAny(Path.GetInvalidPathChars()) > -1) return false;
        if(!Directory.Exists(folderPath) && IsFolderValid(Directory.GetParent(folderPath).FullName)) Directory.CreateDirectory(folderPath);
        if (!IsFolderValid(folderPath)) return false;
        if (folderPath[folderPath.Length - 1] != Path.DirectorySeparatorChar) folderPath = $"{folderPath}{Path.DirectorySeparatorChar}";
        logLocation = folderPath;
        return true;
    }

    [DebuggerStepThrough]
    internal void Write2(byte[] data)
    {
        if (disposed) throw new ObjectDisposedException(this.GetType().FullName);
        if (writer == null) return;

        try
        {
            // The BinaryWriter is left undisposed, because disposing it would also close the
            // shared underlying stream.
            BinaryWriter binary = new BinaryWriter(writer.BaseStream);
            binary.Write(data);
        }
        catch (IOException) { }
    }

    /// <summary>
    /// Accepts a folder only if it exists and its access rules, explicit and inherited, include an
    /// Allow rule that grants full Write rights and no Deny rule for Write.
    /// </summary>
    private static bool IsFolderValid(string path)
    {
        if (string.IsNullOrEmpty(path)) return false;
        if (!Directory.Exists(path)) return false;
        bool accessFound = false;
        bool deniedFound = false;

        System.Security.AccessControl.DirectorySecurity acl = new System.Security.AccessControl.DirectorySecurity(path, System.Security.AccessControl.AccessControlSections.Access |
                                                                         System.Security.AccessControl.AccessControlSections.Owner |
                                                                         System.Security.AccessControl.AccessControlSections.Group);
        if (acl == null) return false;

        System.Security.AccessControl.AuthorizationRuleCollection rules = acl.GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));
        if (rules == null) return false;

        foreach (System.Security.AccessControl.FileSystemAccessRule rule in rules)
        {
            if ((System.Security.AccessControl.FileSystemRights.Write & rule.FileSystemRights) == System.Security.AccessControl.FileSystemRights.Write)
            {
                if (rule.AccessControlType == System.Security.AccessControl.AccessControlType.Allow) accessFound = true;
                else if (rule.AccessControlType == System.Security.AccessControl.AccessControlType.Deny) deniedFound = true;
            }
        }

        return (accessFound && !deniedFound);
    }

    private void Dispose(bool disposing)
    {
        if (disposed) return;
        // From the finalizer the writer is only dereferenced, not closed; the disposed flag turns
        // repeated calls into no-ops.
        if (disposing)
        {
            if (writer != null)
            {
                try { writer.Close(); }
                catch (ObjectDisposedException) { }
            }
        }
        else writer = null;
        disposed = true;
    }
}
