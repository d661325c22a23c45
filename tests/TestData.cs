using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NormeRen.Tests
{
    /// <summary>
    /// The hand-made ODX folder, folders written by a test, and the program's own entry point.
    /// </summary>
    internal static class TestData
    {
        public static readonly string OdxFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "odx");

        public static string NewFolder(params string[] AFileContents)
        {
            string folder = Path.Combine(Path.GetTempPath(), "NormeRenTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            for (int i = 0; i < AFileContents.Length; i++)
            {
                File.WriteAllText(Path.Combine(folder, "file" + i + ".odx"), AFileContents[i]);
            }
            return folder;
        }

        /// <summary>
        /// An ODX file whose root holds the given element text.
        /// </summary>
        public static string Odx(string ABody)
        {
            return "<ODX MODEL-VERSION=\"2.2.0\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">" + ABody + "</ODX>";
        }

        public static TOdxData Load(string AFolder)
        {
            uOdx odx = null;
            int version = 0;
            Assert.True(odxFactory.LoadDiagnosticDatabase(ref odx, false, AFolder, ref version));
            return odx.FOdxJsonDataObject;
        }

        /// <summary>
        /// Runs the program's Main and returns what it printed.
        /// </summary>
        public static string RunMain(params string[] AArgs)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                typeof(uOdx).Assembly.EntryPoint.Invoke(null, new object[] { AArgs });
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }
    }
}
