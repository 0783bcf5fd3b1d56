namespace WebMonitor.Utility
{
    /// <summary>
    /// Where the program keeps its registration data in the registry (under HKEY_LOCAL_MACHINE).
    /// </summary>
    public static class Register
    {
        public const string KeyPath = @"SOFTWARE\WebMonitor";
    }
}
