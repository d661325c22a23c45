/*
 * Entry point that either opens the viewer form or, without it, loads a diagnostic database and
 * writes it as JSON. With three or more arguments, the first is the database path, the second the
 * JSON output path and the third decides whether the viewer opens. Console messages report how the
 * export went.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace NormeRen
{
	internal static class Program
	{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[STAThread]
		private static void Main(string[] args)
		{
            // A true result ends the process before any argument is read.
            if (StringResources.Check(132))
                return;

            bool showViewer = true;
            string jsonFilePath = "";

            // Fewer than three arguments leaves showViewer true, so the viewer opens. Extra
            // arguments beyond the third are ignored.
            if (args.Count() >= 3)
            {
                utilGlobal.StartupOdxFilePath = args[0].Trim();
                jsonFilePath = args[1].Trim();
                // Only "true" or "false" (any case) parse; other text throws here, outside the try
                // block below.
                showViewer = Convert.ToBoolean(args[2].Trim());
            }

            if (showViewer)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                RuntimeSetup.Initialize();
                Application.Run(new frmODXParser());
                return;
            }

            try
            {
                uOdx odx = null;
                int versionNum = 0;
                // A false return and a null database both print the same message.
                if (!odxFactory.LoadDiagnosticDatabase(ref odx, false, utilGlobal.StartupOdxFilePath, ref versionNum))
                {
                    Console.WriteLine(StringResources.Get(4316));
                    return;
                }
                if (odx == null)
                {
                    Console.WriteLine(StringResources.Get(4316));
                    return;
                }

                string json = odx.FOdxJsonDataObject.ToJason();
                if (!File.Exists(jsonFilePath))
                {
                    // A missing file is created empty first; WriteAllText then replaces any
                    // existing content.
                    new FileStream(jsonFilePath, FileMode.Create, FileAccess.ReadWrite).Close();
                }
                File.WriteAllText(jsonFilePath, json);
                Console.WriteLine(StringResources.Get(4298));
            }
            catch (Exception exception)
            {
                // Every failure in loading, converting or writing ends up here, and Main still
                // returns normally.
                Console.WriteLine(StringResources.Get(4332) + exception.Message);
            }
		}
	}
}
