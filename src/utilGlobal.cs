namespace NormeRen
{
    public class utilGlobal
    {
        /// <summary>
        /// Process-wide static path, shared mutable state. Starts empty; nothing here assigns it.
        /// </summary>
        public static string StartupOdxFilePath = "";
    }
}
