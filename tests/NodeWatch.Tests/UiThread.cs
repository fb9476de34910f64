using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NodeWatch.Tests
{
    internal static class UiThread
    {
        /// <summary>Runs the action on an STA thread (forms, timers) and rethrows what it threw.</summary>
        public static void Run(Action action)
        {
            Exception error = null;
            Thread ui = new Thread(() => { try { action(); } catch (Exception ex) { error = ex; } });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(180000), "UI thread did not end");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>The one control of that name at any depth below parent.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
