// Replacement for the maker's library type PWLib.UserControls.CommandEnteredEventHandler: written from its callers in this program.
namespace PWLib.UserControls
{
    public delegate void CommandEnteredEventHandler(object sender, CommandEnteredEventArgs e);
}
