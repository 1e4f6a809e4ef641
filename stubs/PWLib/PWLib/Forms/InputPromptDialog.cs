// Replacement for the library type PWLib.Forms.InputPromptDialog: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Forms
{
    public class InputPromptDialog : System.Windows.Forms.Form
    {
        public string PromptText { get; set; }
        public bool ValidateInt { get; set; }
        public int InputInt { get; set; }
        public bool ValidateDouble { get; set; }
        public double InputDouble { get; set; }
        public static T GetSingleInput<T>(string prompt, T defaultValue) { throw new NotImplementedException(); }
        public static object[] GetMultipleInputs(string[] prompts, object[] defaultValues) { throw new NotImplementedException(); }
        public InputPromptDialog() { Text = "InputPromptDialog"; }
    }
}
