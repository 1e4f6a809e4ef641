/*
 * Adds one row per sample, holding a millisecond timestamp plus the position and velocity of each
 * axis as four-decimal text. Once there are more than 200 rows, the oldest row is removed after
 * each add, so the grid keeps the latest 200.
 */
using System.Windows.Forms;
using PWLib.Forms;

namespace AlraDex.MaestroTester
{
    /// <summary>The latest samples as rows of time, then position (degs) and velocity (degs/sec) of each
    /// axis. Created once by the Maestro tester; closing it hides it.</summary>
    public class PvtForm : SingleInstanceForm
    {
        const int MaxRows = 200;
        readonly DataGridView _grid = new DataGridView();

        public PvtForm(MaestroTesterForm owner)
        {
            Text = "PVT table";
            Width = 800;
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            // Without the blank new-user row, Rows.Count counts only data rows for the MaxRows
            // check.
            _grid.AllowUserToAddRows = false;
            _grid.Columns.Add("Time", "Time");
            foreach (string axis in new[] { "Azimuth", "Altitude", "Virtual" })
            {
                _grid.Columns.Add(axis + "Pos", axis + " pos");
                _grid.Columns.Add(axis + "Vel", axis + " vel");
            }
            Controls.Add(_grid);
        }
        public void AddData(DataSample sample)
        {
            // Axis i goes to cells 1+2i and 2+2i, so altitude (1) fills cells 3 and 4, matching
            // the column order built in the constructor.
            object[] row = new object[7];
            row[0] = sample.Time.ToString("HH:mm:ss.fff");
            for (int i = 0; i < 3; i++)
            {
                row[1 + 2 * i] = sample.Axis[i].PosDegs.ToString("0.0000");
                row[2 + 2 * i] = sample.Axis[i].VelDegsPerSec.ToString("0.0000");
            }
            _grid.Rows.Add(row);
            if (_grid.Rows.Count > MaxRows)
            {
                _grid.Rows.RemoveAt(0);
            }
        }
    }
}
