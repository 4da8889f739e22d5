/*
 * Builds the main window as one shared instance: a menu for settings, invoice attachments, the
 * manual, remote support and system information, and a horizontal split with the embedded AppForm
 * above and a log list below. LogController events are turned into time-stamped lines in that
 * list, and events raised on other threads are passed to the UI thread first. The log is started
 * when the window loads and ended when it closes. The event subscriptions made in the constructor
 * are removed in Dispose, so a disposed window stops receiving log lines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AttestOnlineSync.Controllers;
using BELNOLIO.Helpers;
using BELNOLIO.Logging;
using BELNOLIO.Logging.EventLog;

namespace AttestOnlineSync.Dialogs
{
    /// <summary>
    /// Huvudfönstret: AppForm överst, loggen under och menyn för inställningar och hjälp
    /// </summary>
    public class MainForm : Form
    {
        private static MainForm instance;
        private readonly ListBox log = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true, IntegralHeight = false };

        /// <summary>
        /// A disposed window is replaced by a new one on the next access, so this property does not
        /// hand out a disposed instance.
        /// </summary>
        public static MainForm Instance => instance != null && !instance.IsDisposed ? instance : (instance = new MainForm());

        public AppForm AppForm { get; }

        public ListBox LogView => log;

        private MainForm()
        {
            Text = Helpers.AssemblyInfo.Product;
            Size = new Size(1100, 860);
            StartPosition = FormStartPosition.CenterScreen;

            var menu = new MenuStrip();
            var file = new ToolStripMenuItem("Arkiv");
            // The settings and system-information dialogs are modal, owned by this window and
            // disposed when closed.
            file.DropDownItems.Add("Inställningar...", null, (s, e) => { using (var f = new SettingsForm()) f.ShowDialog(this); });
            file.DropDownItems.Add("Avsluta", null, (s, e) => Close());
            var help = new ToolStripMenuItem("Hjälp");
            help.DropDownItems.Add("Bilagor för faktura...", null, (s, e) => ShowAttachments());
            // Both actions go through Run, so an exception is logged instead of escaping the menu
            // handler.
            help.DropDownItems.Add("Manual", null, (s, e) => Run(ApplicationController.DownloadAndOpenManual));
            help.DropDownItems.Add("Fjärrsupport", null, (s, e) => Run(RemoteAssistanceHelper.LaunchRemoteAssistanceApp));
            help.DropDownItems.Add("Systeminformation", null, (s, e) => { using (var f = new EnvInfoDialog()) f.ShowDialog(this); });
            menu.Items.Add(file);
            menu.Items.Add(help);

            var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 600 };
            // A form can only be placed inside a panel as a child control when TopLevel is false,
            // and without a border it fills the upper pane like an ordinary control.
            AppForm = new AppForm { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(AppForm);
            split.Panel2.Controls.Add(log);
            Controls.Add(split);
            Controls.Add(menu);
            MainMenuStrip = menu;
            // A child form is not displayed until Show is called, so AppForm appears only on Load,
            // together with the start of the log.
            Load += (s, e) => { AppForm.Show(); LogController.Instance.StartLog(); };
            FormClosing += (s, e) => LogController.Instance.EndLog();

            Subscribe(true);
        }

        /// <summary>
        /// Loggens händelser visas som rader så länge fönstret finns
        /// </summary>
        private void Subscribe(bool on)
        {
            var lc = LogController.Instance;
            if (on)
            {
                lc.OnNewCategoryStart += OnCategoryStart;
                lc.OnNewCategoryStop += OnCategoryStop;
                lc.OnNewMessage += OnMessage;
                lc.OnItemInfo += OnInfo;
                lc.OnItemWarning += OnWarning;
                lc.OnItemError += OnError;
            }
            else
            {
                lc.OnNewCategoryStart -= OnCategoryStart;
                lc.OnNewCategoryStop -= OnCategoryStop;
                lc.OnNewMessage -= OnMessage;
                lc.OnItemInfo -= OnInfo;
                lc.OnItemWarning -= OnWarning;
                lc.OnItemError -= OnError;
            }
        }

        private void OnCategoryStart(object s, NewCategoryEventArgs e) => Add("== " + e.Message);
        /// <summary>
        /// A stop event without a message adds no line.
        /// </summary>
        private void OnCategoryStop(object s, NewCategoryEventArgs e) { if (!string.IsNullOrEmpty(e.Message)) Add("== " + e.Message + " - Slut"); }
        private void OnMessage(object s, NewMessageEventArgs e) => Add(e.Message);
        private void OnInfo(object s, ItemInfoEventArgs e) => Add(e.Message);
        private void OnWarning(object s, ItemWarningEventArgs e) => Add("Varning: " + e.Message);
        /// <summary>
        /// When there is an exception, its own message is appended in parentheses.
        /// </summary>
        private void OnError(object s, ItemErrorEventArgs e) => Add("Fel: " + e.Message + (e.Exception != null ? " (" + e.Exception.Message + ")" : ""));

        protected override void Dispose(bool disposing)
        {
            Subscribe(false);
            base.Dispose(disposing);
        }

        private void Add(string line)
        {
            // Events that arrive after disposal are dropped.
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                // BeginInvoke queues the call on the UI thread without waiting, so the thread that
                // raised the log event is not blocked by the window.
                BeginInvoke(new Action(() => Add(line)));
                return;
            }
            log.Items.Add(DateTime.Now.ToString("HH:mm:ss") + "  " + line);
            // Scrolls to the newest line, and Max keeps the index at 0 for an empty list.
            log.TopIndex = Math.Max(0, log.Items.Count - 1);
        }

        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte utföra åtgärden", ex);
            }
        }

        private void ShowAttachments()
        {
            using (var f = new InputInvoiceForm())
            {
                // Nothing happens unless the dialog was closed with OK.
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;
                // Listing and opening run separately through Run, so a failure while listing still
                // lets the attachments be opened.
                Run(() => ApplicationController.ListAttachments(f.Input));
                Run(() => ApplicationController.OpenAttachments(f.Input));
            }
        }
    }
}
