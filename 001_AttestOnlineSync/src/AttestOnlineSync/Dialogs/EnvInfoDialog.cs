/*
 * Lists the key/value pairs from EnvInfo.Items in a two-column list and opens a folder in the
 * shell for the selected row. Double-click and Enter both route to ExecuteSelectedItem, which
 * treats the row's value as a path. A file path is reduced to its directory, and only an existing
 * directory is passed to Process.Start. Errors in that step appear in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELNOLIO.Utils;
using AttestOnlineSync.DataTypes;
using MiviMex;
using System.IO;
using AttestOnlineSync.Helpers;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using BELNOLIO.Adk;
using System.Runtime.Remoting.Messaging;
using System.Diagnostics;

namespace AttestOnlineSync.Dialogs
{
    public partial class EnvInfoDialog : Form
    {
        public EnvInfoDialog()
        {
            InitializeComponent();
        }

        private void EnvInfoDialog_Load(object sender, EventArgs e)
        {
            Dictionary<string, string> env = AttestOnlineSync.Helpers.EnvInfo.Items;
            foreach (string key in env.Keys)
            {
                string value = env[key];

                ListViewItem itm = new ListViewItem();
                itm.Text = key;
                itm.SubItems.Add(value);

                EnvInfoView.Items.Add(itm);
            }
            // Setting Sorting after the items are added orders them by their Text, which is the
            // key column.
            EnvInfoView.Sorting = SortOrder.Ascending;
        }

        private void EnvInfoView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (EnvInfoView.SelectedItems.Count == 0) return;

                ExecuteSelectedItem();
            }
            catch { }
        }

        private void EnvInfoView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (EnvInfoView.SelectedItems.Count == 0) return;

                // '\r' is the KeyChar for Enter; other keys do nothing.
                if (e.KeyChar == '\r')
                {
                    ExecuteSelectedItem();
                }
            }
            catch { }
        }

        private void ExecuteSelectedItem()
        {
            try
            {
                string path = string.Empty;

                ListViewItem itm = EnvInfoView.SelectedItems[0];

                // A row without a value subitem leaves path empty, and FileInfo then throws, which
                // the catch below shows as an error.
                if (itm.SubItems.Count >= 2)
                {
                    path = itm.SubItems[1].Text;
                }

                FileInfo fi = new FileInfo(path);

                // For example, an existing file "C:\Data\log.txt" becomes "C:\Data". A value that
                // is neither an existing file nor an existing directory opens nothing.
                if (fi.Exists) path = Path.GetDirectoryName(path);

                if (Directory.Exists(path))
                {
                    Process.Start(path);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
