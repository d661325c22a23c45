/*
 * Holds three process-wide string tables. The static constructor fills each one once, and every
 * entry is the value N0H3HFsqjY returns for a fixed integer argument. The runtime runs that
 * constructor before any of the fields is first read, so readers never see the tables unset. The
 * arrays are public and shared by all callers, so a change to an element or a field is visible
 * everywhere.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.IO.Compression;


namespace NormeRen
{
    public class GlobalDefinition
    {
        /// <summary>
        /// Holds fourteen entries in the order the static constructor lists them, so an entry is
        /// found only by its position.
        /// </summary>
        public static string[] FPHYSICAL_LINK_TYPE;

        /// <summary>
        /// Holds three entries, filled in the listed order.
        /// </summary>
        public static string[] FSTANDARDISATION_LEVEL;

        /// <summary>
        /// Holds four entries, filled in the listed order.
        /// </summary>
        public static string[] FEncording;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GlobalDefinition()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static GlobalDefinition()
        {
            FPHYSICAL_LINK_TYPE = new string[]
            {
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3074),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3112),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3154),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3192),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3226),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3262),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3292),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3322),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3352),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3384),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3416),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3456),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3488),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3518)
            };
            FSTANDARDISATION_LEVEL = new string[]
            {
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3538),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3558),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3586)
            };
            FEncording = new string[]
            {
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3606),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3620),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3636),
                asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3648)
            };
        }
    }
}
