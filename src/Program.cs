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
		private static void Main(string[] o)
		{
            if (StringResources.Check(132))
                return;

            bool flag = true;
            string jsonFilePath = "";

            // Fewer than three arguments leaves the flag true, so the viewer opens. Extra
            // arguments beyond the third are ignored.
            if (o.Count() >= 3)
            {
                utilGlobal.StartupFibexFilePath = o[0].Trim();
                jsonFilePath = o[1].Trim();
                // Convert.ToBoolean accepts only "true" or "false" (any case); other text throws
                // here, outside the try block, so it is not reported by the catch below.
                flag = Convert.ToBoolean(o[2].Trim());
            }

            if (flag)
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
                int num = 0;
                // Load failure and a null result both print the same message and write no output
                // file.
                if (!odxFactory.LoadDiagnosticDatabase(ref odx, false, utilGlobal.StartupFibexFilePath, ref num))
                {
                    Console.WriteLine(StringResources.Get(4316));
                    return;
                }
                if (odx == null)
                {
                    Console.WriteLine(StringResources.Get(4316));
                    return;
                }

                string str = odx.FOdxJsonDataObject.ToJason();
                if (!File.Exists(jsonFilePath))
                {
                    new FileStream(jsonFilePath, FileMode.Create, FileAccess.ReadWrite).Close();
                }
                // WriteAllText creates or overwrites the file itself, so the file created above is
                // replaced by the JSON text.
                File.WriteAllText(jsonFilePath, str);
                Console.WriteLine(StringResources.Get(4298));
            }
            catch (Exception exception)
            {
                Console.WriteLine(StringResources.Get(4332) + exception.Message.ToString());
            }
		}
	}
}
