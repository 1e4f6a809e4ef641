// Replacement for the maker's library type PWLib.UserControls.CommandEnteredEventArgs: written from its callers in this program.
using System;

namespace PWLib.UserControls
{
    /// <summary>The line entered in a ucTextTerminal.</summary>
    public class CommandEnteredEventArgs : EventArgs
    {
        public string Command { get; set; }
    }
}
