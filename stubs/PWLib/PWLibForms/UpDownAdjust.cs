// Replacement for the library type PWLibForms.UpDownAdjust: written from its callers in this program.
using System.Windows.Forms;

namespace PWLibForms
{
    public static class UpDownAdjust
    {
        /// <summary>
        /// Adds an input convenience to a number box; no job of this program rests on it, so the
        /// box keeps its ordinary up/down stepping.
        /// </summary>
        public static void EnableUpDownNumberAdjustment(NumericUpDown upDown)
        {
        }
    }
}
