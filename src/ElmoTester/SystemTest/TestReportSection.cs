/*
 * Collects the log lines, errors and images of one test, and writes per-command CSV and .js data
 * files into a subdirectory of the parent report's BasePath. Each BeginNewCsvFile call closes the
 * previous command's pair of files and opens a new numbered pair. AddDataToCsv then adds one row
 * to each. Finish writes the images and closes both files. ToHtml renders the section, writing
 * images itself if Finish has not yet run. The .js file always ends in "]);", so it stays a valid
 * script between writes, and each new batch of rows seeks back over those three characters.
 */
using PWLib;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace AlraDex.ElmoTester.SystemTest
{
    /// <summary>
    /// One section of the test report; usually corresponds to one Command
    /// Owned by a TestReport
    /// </summary>
    class TestReportSection
    {
        #region Private Data

        TestReport _parent;
        int _testNumber;
        bool _isFinished = false;
        int _commandNumber = 0;

        StreamWriter _csvWriter;
        Stopwatch _csvTime;

        FileStream _jsStream;
        StreamWriter _jsWriter;
        List<string> _jsDataRelPaths = new List<string>();
        StringBuilder _jsNextChunk = new StringBuilder();
        Stopwatch _jsTimeSinceLastChunkWritten = new Stopwatch();
        #endregion

        #region Public Interface
        public TestReportSection(string description, int testNumber, TestReport parentReport)
        {
            Description = description;
            FilenameSafeDescription = PathUtil.CreateValidFilename(description, " ");
            _parent = parentReport;
            _testNumber = testNumber;
            PathUtil.EnsureDirectoryExists(SubDirPath);
        }

        public int TestNumber { get { return _testNumber; } }
        public string Description { get; }
        public string FilenameSafeDescription { get; }
        /// <summary>
        /// For example, test 7 with description "Move axis" gives "Test007 Move axis"; Trim drops
        /// the trailing space when the safe description is empty, giving "Test007".
        /// </summary>
        public string SubDirName { get { return string.Format("Test{0:000} {1}", _testNumber, FilenameSafeDescription).Trim();  } }
        public string SubDirPath { get { return Path.Combine(_parent.BasePath, SubDirName); } }

        /// <summary>
        /// Turn a filename into a full path filename within this sub-directory
        /// </summary>
        /// <param name="filename">relative path</param>
        /// <returns></returns>
        public string AbsPathToFile(string filename) { return Path.Combine(SubDirPath, filename); }
        /// <summary>
        /// The path is relative to the parent's BasePath; it is used for image src attributes and
        /// for the plot viewer's file query.
        /// </summary>
        public string RelPathToFile(string filename) { return Path.Combine(SubDirName, filename); }

        public List<string> Errors { get; set; } = new List<string>();
        public List<string> LogLines { get; set; } = new List<string>();
        public List<TestImage> Images { get; set; } = new List<TestImage>();

        public void AddInfo(string text)
        {
            LogLines.Add(text);
        }

        public void AddError(string text)
        {
            Errors.Add(text);
        }

        /// <summary>
        /// Add an image to the report, with data and a callback function that can write the data into the image when
        /// the image is saved to disk.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="writeImageHandler"></param>
        /// <returns></returns>
        public TestImage AddImage(string filename, Action<TestImage> writeImageHandler)
        {
            // The absolute path is where the image is written; the relative path is what the HTML
            // refers to.
            var image = new TestImage(filename, AbsPathToFile(filename), RelPathToFile(filename));
            image.WriteImageHandler = writeImageHandler;
            Images.Add(image);
            return image;
        }

        /// <summary>
        /// Finish the test: write the images and close the csv file
        /// </summary>
        public void Finish()
        {
            // Write the rest of the images
            foreach (var img in Images)
                img.WriteImage();

            // The writer is null if no command file was started or the CSV could not be created.
            if (_csvWriter != null)
                _csvWriter.Close();
            // The .js rows still held back by the 5-s batching are written and the file closed, so none
            // are lost.
            if (_jsWriter != null)
                WriteNextJsChunk(true);
            // Once set, ToHtml no longer writes the images, since they were written above.
            _isFinished = true;
        }

        /// <summary>
        /// Create some html bookmarks for the images
        /// </summary>
        /// <returns>HTML</returns>
        public string ToHtmlBookmarks()
        {
            var html = new StringBuilder();
            Func<string, StringBuilder> add = (x) => html.AppendLine(x);

            add("<ul>");
            foreach (var img in Images)
            {
                var imageId = GetHtmlTestId(img.Filename);
                // The href matches the id that ToHtml gives the same image heading, so each
                // bookmark jumps to its image.
                html.AppendLine(@"<li><a href=""#" + imageId + @""">" + img.Filename + "</a></li>");
            }
            add("</ul>");

            return html.ToString();
        }

        /// <summary>
        /// Return an html string will all the test results
        /// </summary>
        /// <returns></returns>
        public string ToHtml()
        {
            var html = new StringBuilder();
            Func<string, StringBuilder> add = (x) => html.AppendLine(x);
            var linkId = GetHtmlTestId(); // link ID for the "Test" title line

            add(string.Format(@"<h2 id=""{0}"">Test #{1}: {2}</h2>", linkId, _testNumber, Description));

            if (Errors.Count > 0)
            {
                linkId = GetHtmlTestId("errors");
                add(@"<h3 id=""" + linkId + @""">Errors</h3>");
                foreach (var error in Errors)
                    add("<div>" + error + "</div>");
            }

            if (LogLines.Count > 0)
            {
                linkId = GetHtmlTestId("log");
                add(@"<h3 id=""" + linkId + @""">Log</h3>");
                add("<pre>");
                foreach (var line in LogLines)
                    add(line);
                add("</pre>");
            }

            add(@"<div>");
            add(MakeLinkToPlotViewer());
            add(@"</div>");

            foreach (var img in Images)
            {
                // Before Finish, the image is written here so the img tag points at a file that
                // exists.
                if (!_isFinished)
                    img.WriteImage();
                linkId = GetHtmlTestId(img.Filename);

                add(@"<div><h3 id=""" + linkId + @""">" + img.RelPath + "</h3>" + @"<img src='" + img.RelPath + @"' /></div>");
            }

            return html.ToString();
        }
        #endregion

        #region Private helpers
        string GetHtmlTestId(string postfix="")
        {
            // Ids are built from the test number, e.g. test 7 gives "test7", "test7_errors", "test7_log", or
            // "test7_" plus the image file name.
            var id = string.Format("test{0}", _testNumber);
            if (!string.IsNullOrEmpty(postfix))
                id += ("_" + postfix);
            return id;
        }

        string MakeLinkToPlotViewer()
        {
            var addFilesToQueryString = new StringBuilder();
            foreach (var path in _jsDataRelPaths)
            {
                addFilesToQueryString.Append(@"&file=");
                addFilesToQueryString.Append(path);
            }
            // Both links share the same list of .js files, one "file" parameter per command, and
            // differ only in ycol.
            var link1 = @"<a href=""plotviewer.html?xcol=1&ycol=3" + addFilesToQueryString.ToString()
                + @""">Interactive current plot</a>";
            var link2 = @"&nbsp;&nbsp;&nbsp;<a href=""plotviewer.html?xcol=1&ycol=2" + addFilesToQueryString.ToString()
                + @""">Interactive tracking plot</a>";
            return link1 + link2;
        }
        #endregion

        #region Data logging

        /// <summary>
        /// Does nothing until BeginNewCsvFile has opened a CSV file; each call adds one sample row.
        /// </summary>
        public void AddDataToCsv(SystemTester tester)
        {
            if (_csvWriter == null)
                return;

            // Booleans become 0 or 1 so every column is numeric and fits the Float32Array in the
            // .js file.
            int hallA = tester.StatusRegister.HallAState ? 1 : 0;
            int hallB = tester.StatusRegister.HallBState ? 1 : 0;
            int hallC = tester.StatusRegister.HallCState ? 1 : 0;
            int input1 = tester.Input1State ? 1 : 0;
            int input2 = tester.Input2State ? 1 : 0;
            // Column order must match the headers written in BeginNewCsvFile for both files.
            var normalLine = string.Format(
                "{0:0.000}, {1:0.0000}, {2:0.00}, {3:0.000}, {4}, {5}, {6}, {7}, {8}, {9:0.000}, {10}",
                _csvTime.Elapsed.TotalSeconds,
                tester.PositionDegs,
                tester.PositionErrorArcsec,
                tester.CurrentAmps,
                hallA, hallB, hallC, input1, input2,
                tester.TimeSinceTestStarted.Elapsed.TotalSeconds,
                tester.HeatsinkTempF);
            // The trailing comma separates elements inside the JavaScript array literal.
            var jsLine = normalLine + ",";

            _csvWriter.WriteLine(normalLine);

            // The .js writer is null when that file could not be opened or has been closed, so
            // only the CSV row is kept.
            if (_jsWriter == null)
                return;
            _jsNextChunk.AppendLine(jsLine);
            WriteNextJsChunk();
        }

        public void BeginNewCsvFile(string commandName)
        {
            // The previous command's files are closed and its pending .js rows written first, so
            // each command's rows go only to its own files.
            if (_csvWriter != null)
                _csvWriter.Close();
            if (_jsWriter != null)
                WriteNextJsChunk(true);

            var commandNameFileSafe = PathUtil.CreateValidFilename(commandName, " ");
            // Numbering starts at 1 per section; for example, the third command "Move" gets the
            // root "003 Move", giving "003 Move.csv" and "003 Move.js".
            _commandNumber++;
            var filenameRoot = string.Format("{0:000} {1}", _commandNumber, commandNameFileSafe);
            var absPath = AbsPathToFile(filenameRoot);
            var relPath = RelPathToFile(filenameRoot);

            var csvPath = absPath + ".csv";
            try
            {
                _csvWriter = File.CreateText(csvPath);
                _csvWriter.WriteLine("# TimeSec, PosDegs, ErrArcsec, CurrentAmps, HallA, HallB, HallC, Input1, Input2, SecSinceStarted, HeatsinkTempF");
                _csvWriter.Flush();
                // The timer restarts for each file, so the TimeSec column starts again at 0 for
                // every command.
                _csvTime = Stopwatch.StartNew();
            }
            catch (Exception ex)
            {
                // With a null writer, AddDataToCsv skips rows; the error is shown in the section's
                // HTML.
                _csvWriter = null;
                AddError("Error creating file " + csvPath + ": " + ex.Message);
            }

            var jsPath = absPath + ".js";
            var jsRelPath = relPath + ".js";
            try
            {
                // FileShare.Read lets other programs read the file while it is still being
                // written.
                _jsStream = File.Open(jsPath, FileMode.Create, FileAccess.Write, FileShare.Read);
                _jsWriter = new StreamWriter(_jsStream);
                // The path is recorded only after the file has opened, so the plot viewer links
                // list only files that exist.
                _jsDataRelPaths.Add(jsRelPath);
                _jsWriter.WriteLine("var _columnNames = [");
                _jsWriter.WriteLine("\"TimeSec\", \"PosDegs\", \"ErrArcsec\", \"CurrentAmps\", \"HallA\", \"HallB\", \"HallC\", \"Input1\", \"Input2\", \"SecSinceStarted\", \"HeatsinkTempF\"");
                _jsWriter.WriteLine("];");
                _jsWriter.WriteLine("var _data = new Float32Array([");
                // The file must end in exactly these three characters, because WriteNextJsChunk
                // seeks back three bytes to overwrite them.
                _jsWriter.Write("]);");
                _jsWriter.Flush();
                // Starting the timer here means the first batch of rows is written about 5 seconds
                // after the file opens.
                _jsTimeSinceLastChunkWritten = Stopwatch.StartNew();
            }
            catch (Exception ex)
            {
                AddError("Error creating file " + jsPath + ": " + ex.Message);
            }
        }

        void WriteNextJsChunk(bool lastChunk = false)
        {
            // Rows are batched and appended at most once every 5 seconds; rows added in between
            // wait in _jsNextChunk until the next chunk, or the last one, which closes the file.
            if (!lastChunk && _jsTimeSinceLastChunkWritten.ElapsedMilliseconds < 5000)
                return;

            // The flush after every write leaves the stream position at the end of "]);". These
            // three ASCII characters take three bytes, so the new rows overwrite them.
            _jsStream.Seek(-3, SeekOrigin.Current);
            _jsWriter.Write(_jsNextChunk.ToString());
            // The array and statement are closed again after each batch, so the file is complete
            // JavaScript whenever it is read.
            _jsWriter.Write("]);");
            _jsWriter.Flush();
            _jsNextChunk = new StringBuilder();
            _jsTimeSinceLastChunkWritten = Stopwatch.StartNew();
            if (lastChunk)
            {
                // Setting the writer to null stops AddDataToCsv, Finish and BeginNewCsvFile from
                // writing to the closed file.
                _jsWriter.Close();
                _jsWriter = null;
            }
        }
        #endregion
    }
}
