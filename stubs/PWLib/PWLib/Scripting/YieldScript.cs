// Replacement for the maker's library type PWLib.Scripting.YieldScript: written from its callers in this program.
using System;
using System.Collections;
using System.Collections.Generic;

namespace PWLib.Scripting
{
    /// <summary>
    /// Runs an iterator method one step at a time from a polling loop: each Step runs the script up
    /// to its next yield, unless a Delay is still pending.
    /// </summary>
    public class YieldScript
    {
        private readonly IEnumerator _steps;
        private readonly List<Action> _cancelHandlers = new List<Action>();
        private DateTime _resumeTime;
        private bool _cancelled;

        public YieldScript(Func<YieldScript, IEnumerator> scriptMethod)
        {
            _steps = scriptMethod(this);
        }

        /// <summary>Advances the script once; clears the reference when it has finished, was cancelled or threw.</summary>
        public static void Step(ref YieldScript script)
        {
            if (script == null || DateTime.UtcNow < script._resumeTime)
            {
                return;
            }
            bool more = false;
            try
            {
                more = !script._cancelled && script._steps.MoveNext();
            }
            finally
            {
                if (!more)
                {
                    script = null;
                }
            }
        }

        /// <summary>Stops the script and runs the cancel handlers once.</summary>
        public void Cancel()
        {
            if (_cancelled)
            {
                return;
            }
            _cancelled = true;
            _resumeTime = DateTime.MinValue;
            foreach (Action handler in _cancelHandlers)
            {
                handler();
            }
        }

        public void AddCancelHandler(Action handler)
        {
            _cancelHandlers.Add(handler);
        }

        /// <summary>Holds the next step back for msec milliseconds.</summary>
        public void Delay(int msec)
        {
            _resumeTime = DateTime.UtcNow.AddMilliseconds(msec);
        }
    }
}
