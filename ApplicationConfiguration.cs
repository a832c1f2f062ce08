namespace Demo
{
    /// <summary>
    /// The start-up settings that the WinForms generator writes only for .NET 6 and later,
    /// written here for .NET Framework 4.8.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
