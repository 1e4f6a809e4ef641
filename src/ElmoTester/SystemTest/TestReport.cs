/*
 * Creates its base folder on construction and hands out sections numbered from 1 in the order they
 * are added. WriteHtml builds report.html as an index of links to each section and its bookmarks,
 * followed by every section's body. It also writes a fixed plot viewer page, which draws all file=
 * series to one shared scale and widens a flat range by 1 on each side.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using PWLib;

namespace AlraDex.ElmoTester.SystemTest
{
    /// <summary>
    /// A test report in a folder: one section (sub-folder) per test, report.html, and plotviewer.html that
    /// plots a section's .js data.
    /// </summary>
    public class TestReport
    {
        public TestReport(string basePath)
        {
            BasePath = basePath;
            // The folder must exist before any section or HTML file is written under it.
            PathUtil.EnsureDirectoryExists(basePath);
        }

        public string BasePath { get; }
        internal List<TestReportSection> Sections { get; } = new List<TestReportSection>();
        public string HtmlPath { get { return Path.Combine(BasePath, "report.html"); } }

        internal TestReportSection AddSection(string description)
        {
            // Numbering starts at 1, so the third section added is Test #3 and is linked as
            // "#test3".
            var section = new TestReportSection(description, Sections.Count + 1, this);
            Sections.Add(section);
            return section;
        }

        /// <summary>
        /// Writes report.html and plotviewer.html into BasePath
        /// </summary>
        public void WriteHtml()
        {
            var html = new StringBuilder("<html><head><title>System test report</title></head><body>\n<h1>System test report</h1>\n");
            foreach (var section in Sections)
            {
                // Each index entry links to the anchor test{n} inside the same page.
                html.AppendFormat("<a href=\"#test{0}\">Test #{0}: {1}</a>\n", section.TestNumber, section.Description);
                html.Append(section.ToHtmlBookmarks());
            }
            // A second pass places every section body after the complete index.
            foreach (var section in Sections)
            {
                html.Append(section.ToHtml());
            }
            html.Append("</body></html>\n");
            File.WriteAllText(HtmlPath, html.ToString());
            // The viewer page is rewritten from the constant on every call.
            File.WriteAllText(Path.Combine(BasePath, "plotviewer.html"), PlotViewerHtml);
        }

        /// <summary>
        /// Loads each file= .js (which sets _columnNames and _data, rows run together) and draws ycol against xcol.
        /// </summary>
        const string PlotViewerHtml = @"<html><head><title>Plot viewer</title></head><body>
<h3 id=""title""></h3><canvas id=""c"" width=""900"" height=""500"" style=""border:1px solid #888""></canvas>
<script>
var q = new URLSearchParams(location.search);
var xcol = +q.get('xcol'), ycol = +q.get('ycol'), files = q.getAll('file'), series = [];
function load(i) {
  if (i >= files.length) { draw(); return; }
  var s = document.createElement('script');
  s.src = files[i];
  s.onload = function () { series.push(_data); load(i + 1); };
  s.onerror = function () { load(i + 1); };
  document.body.appendChild(s);
}
function draw() {
  var c = document.getElementById('c'), g = c.getContext('2d');
  var n = typeof _columnNames == 'undefined' ? 1 : _columnNames.length;
  if (n > 1) document.getElementById('title').textContent = _columnNames[ycol] + ' vs ' + _columnNames[xcol];
  var x0 = Infinity, x1 = -Infinity, y0 = Infinity, y1 = -Infinity;
  series.forEach(function (d) { for (var i = 0; i + n <= d.length; i += n) {
    x0 = Math.min(x0, d[i + xcol]); x1 = Math.max(x1, d[i + xcol]); y0 = Math.min(y0, d[i + ycol]); y1 = Math.max(y1, d[i + ycol]); } });
  if (x1 == x0) { x1 += 1; x0 -= 1; }
  if (y1 == y0) { y1 += 1; y0 -= 1; }
  g.fillText(y1.toPrecision(5), 2, 12); g.fillText(y0.toPrecision(5), 2, c.height - 4);
  g.fillText(x0.toPrecision(5), 60, c.height - 4); g.fillText(x1.toPrecision(5), c.width - 60, c.height - 4);
  series.forEach(function (d) {
    g.beginPath();
    for (var i = 0; i + n <= d.length; i += n) {
      var px = 50 + (d[i + xcol] - x0) / (x1 - x0) * (c.width - 60), py = 10 + (y1 - d[i + ycol]) / (y1 - y0) * (c.height - 30);
      if (i == 0) g.moveTo(px, py); else g.lineTo(px, py);
    }
    g.stroke();
  });
}
load(0);
</script></body></html>
";
    }
}
