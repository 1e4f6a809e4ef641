// Replacement for the maker's library window PWLibForms.DataAnalyzer.DataAnalysisForm: the program only
// opens it, so it is a plain window with its title.
using System.Windows.Forms;

namespace PWLibForms.DataAnalyzer
{
    public class DataAnalysisForm : Form
    {
        public DataAnalysisForm()
        {
            Text = "Data Analyzer";
        }
    }
}
