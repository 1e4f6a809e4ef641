/*
 * Starts either the launcher window or, when a first command-line argument is given, one tool form
 * picked by name from a lookup table. RunProg starts the same executable again with a name as its
 * argument. That new process goes through Main and LaunchForm and opens only the named form. An
 * unrecognized name shows an error box listing the accepted names instead of opening any window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using AlraDex.PWBusTester;
using AlraDex.SerialInterceptor;

namespace AlraDex
{
    static class Program
    {
        /// <summary>
        /// Starts a separate process, so the launched form gets its own message loop and lifetime
        /// apart from the caller.
        /// </summary>
        public static void RunProg(string name)
        {
            var exeName = PWLib.Paths.CurrentExecutableFilePath;
            Process.Start(exeName, name);
        }

        public static void LaunchForm(string name)
        {
            // The dictionary uses the default case-sensitive string comparer, so "PWBus" would not
            // match "pwbus".
            if (ArgToForm.ContainsKey(name))
            {
                Form form = ArgToForm[name]();
                Application.Run(form);
            }
            else
            {
                var sb = new System.Text.StringBuilder();
                sb.AppendLine("Unrecognized command line argument: " + name);
                sb.AppendLine("Supported arguments:");
                foreach (var n in ArgToForm.Keys)
                    sb.AppendLine(n);
                MessageBox.Show(sb.ToString(), "Bad argument", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Index 0 holds the program itself, so args[1] is the first real argument; any further
            // arguments are ignored.
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                LaunchForm(args[1]);
            }
            else
            {
                Application.Run(new ZenbeTroToolsMainForm());
            }
        }

        /// <summary>
        /// Maps each argument name to a factory for its form. An entry added here becomes
        /// launchable by argument and appears in the error listing.
        /// </summary>
        static Dictionary<string,Func<Form>> ArgToForm = new Dictionary<string, Func<Form>>()
        {
            {"pwbus", () => new PWBusTesterForm()}, 
            {"comterminal", () => new AlraDex.ComTerminal.ComTerminalForm()}, 
            {"serialinterceptor", () => new SerialInterceptorForm()}
        };

    }
}
