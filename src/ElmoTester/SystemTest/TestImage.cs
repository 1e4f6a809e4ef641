using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.ElmoTester.SystemTest
{
    public class TestImage
    {
        public TestImage(string filename, string absPath, string relPath) { }
        public Action<TestImage> WriteImageHandler { get; set; }
        public void WriteImage() { throw new NotImplementedException(); }
        public string Filename { get; set; }
        public string RelPath { get; set; }
    }
}
