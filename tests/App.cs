using System;
using System.Threading;
using System.Windows.Forms;
using Syrevik.Model;
using Syrevik.Presenter;
using Syrevik.UI.Forms;
using Syrevik.Utils;

// one test at a time: the forms of a test and the calendar's UI thread do not meet
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Syrevik.Tests
{
    /// <summary>
    /// The calendar as Main starts it (Presenter.PresenterInit) on a UI thread of its own with a message loop;
    /// tests run their steps on that thread through Do. The data folder starts with a Calendar.etb past the
    /// first run, so the wizard does not open by itself.
    /// </summary>
    static class App
    {
        static Thread ui;
        static Exception failed;

        public static FrmSyrevik Form { get { return Presenter.Presenter.frmSyrevik; } }

        static void Start()
        {
            lock (typeof(App))
            {
                if (ui != null) return;
                IpcPorts.Use();
                Store.New();
                Reg.SetValue("FirstRun", false);
                Data.exportXML(Globals.sXMLTreeNodeFileName);
                ManualResetEvent ready = new ManualResetEvent(false);
                ui = new Thread(() =>
                {
                    try
                    {
                        Presenter.Presenter.PresenterInit(false);
                        IntPtr handle = Form.Handle;
                    }
                    catch (Exception ex) { failed = ex; }
                    ready.Set();
                    Application.Run();
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.IsBackground = true;
                ui.Start();
                ready.WaitOne();
            }
            if (failed != null) throw new InvalidOperationException("PresenterInit", failed);
        }

        /// <summary>runs a step on the calendar's UI thread, with the store pointed at its tree</summary>
        public static void Do(Action step)
        {
            Start();
            Exception error = null;
            Form.Invoke(new MethodInvoker(() =>
            {
                Data.tvMasterCollection = Form.tvMaster.Nodes;
                try { step(); } catch (Exception ex) { error = ex; }
            }));
            if (error != null) throw new Exception("step failed", error);
        }
    }
}
