using System;

namespace AlraDex.ElmoTester.SystemTest
{
    /// <summary>
    /// An image of a report section; its handler draws it into AbsPath when it is written.
    /// </summary>
    public class TestImage
    {
        public TestImage(string filename, string absPath, string relPath)
        {
            Filename = filename;
            AbsPath = absPath;
            RelPath = relPath;
        }

        public Action<TestImage> WriteImageHandler { get; set; }
        public string Filename { get; }
        public string AbsPath { get; }
        public string RelPath { get; }

        public void WriteImage()
        {
            if (WriteImageHandler != null)
                WriteImageHandler(this);
        }
    }
}
