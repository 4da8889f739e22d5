/*
 * Provides a generic modal check-box picker and four concrete pickers: invoices to export,
 * invoices whose attachments to export, accounts, and suppliers. The base form builds a grid with
 * OK and Cancel buttons and loads its rows asynchronously in Load through the subclass's
 * LoadItems. After binding, it turns the column named by checkProperty into an editable check box
 * and makes every other column read-only. Checked reads back the rows whose check property is
 * true. The account and supplier pickers need Profile set before the form loads, because LoadItems
 * uses it to preselect rows that the profile already holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AttestOnlineSync.Controllers;
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Models;
using AttestOnlineSync.Models.View.Accounts;
using AttestOnlineSync.Models.View.Attachments;
using AttestOnlineSync.Models.View.SupplierInvoices;
using BELNOLIO.Logging;

namespace AttestOnlineSync.Dialogs
{
    /// <summary>
    /// Lista med kryssrutor, OK och Avbryt; raderna hämtas när fönstret öppnas
    /// </summary>
    public abstract class SelectionForm<T> : Form
    {
        private readonly string checkProperty;
        protected readonly DataGridView Grid = new DataGridView();
        /// <summary>
        /// Replaced once the rows have loaded. Until then, or if loading fails, it stays empty and
        /// Checked returns nothing.
        /// </summary>
        protected BindingList<T> Items = new BindingList<T>();

        protected SelectionForm(string title, string checkProperty)
        {
            this.checkProperty = checkProperty;
            Text = title;
            Width = 900;
            Height = 500;
            StartPosition = FormStartPosition.CenterParent;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            var cancel = new Button { Text = "Avbryt", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;

            Grid.Dock = DockStyle.Fill;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Grid.DataBindingComplete += (s, e) =>
            {
                // The selection column is a check box (also for bool?), the rest is read only
                var column = Grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DataPropertyName == checkProperty);
                // The replacement is inserted at the old column's index before the old column is
                // removed, so the column order is kept.
                if (column != null && !(column is DataGridViewCheckBoxColumn))
                {
                    Grid.Columns.Insert(column.Index, new DataGridViewCheckBoxColumn { DataPropertyName = checkProperty, HeaderText = column.HeaderText, Name = checkProperty });
                    Grid.Columns.Remove(column);
                }
                foreach (DataGridViewColumn c in Grid.Columns)
                    c.ReadOnly = c.DataPropertyName != checkProperty;
            };
            // Committing on every dirty change sends a check-box click to the bound item at once
            // instead of when the cell loses focus.
            Grid.CurrentCellDirtyStateChanged += (s, e) => Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            Controls.Add(Grid);
            Controls.Add(buttons);
            // The handler is an async lambda. An exception from LoadItems is logged and the grid
            // stays unbound.
            Load += async (s, e) =>
            {
                try
                {
                    Items = new BindingList<T>((await LoadItems()).ToList());
                    Grid.DataSource = Items;
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte hämta listan", ex);
                }
            };
        }

        protected abstract Task<IEnumerable<T>> LoadItems();

        protected T[] Checked
        {
            get
            {
                // EndEdit first commits any pending edit, so the last click is counted.
                Grid.EndEdit();
                var property = typeof(T).GetProperty(checkProperty);
                // Equals(value, true) holds only for a boxed true, so false and a null bool? both
                // count as unchecked.
                return Items.Where(x => Equals(property.GetValue(x), true)).ToArray();
            }
        }
    }

    public class SelectInvoicesToExportForm : SelectionForm<SelectInvoiceToExportModelItem>
    {
        public SelectInvoicesToExportForm() : base("Välj fakturor att exportera", nameof(SelectInvoiceToExportModelItem.Selected)) { }

        protected override async Task<IEnumerable<SelectInvoiceToExportModelItem>> LoadItems()
        {
            return (await ApplicationController.GetInvoicesToExport()).Items;
        }

        public IEnumerable<SelectInvoiceToExportModelItem> SelectedInvoices => Checked;
    }

    public class SelectAttachmentsToExportForm : SelectionForm<SelectAttachmentsToExportModelItem>
    {
        public SelectAttachmentsToExportForm() : base("Välj fakturor vars bilagor ska exporteras", nameof(SelectAttachmentsToExportModelItem.Selected)) { }

        protected override async Task<IEnumerable<SelectAttachmentsToExportModelItem>> LoadItems()
        {
            return (await ApplicationController.GetInvoicesWithAttachments()).Items;
        }

        public SelectAttachmentsToExportModelItem[] SelectedInvoices => Checked;
    }

    public class SelectAccountsToExportForm : SelectionForm<SelectAccountToExportModelItem>
    {
        public SelectAccountsToExportForm() : base("Välj konton att exportera", nameof(SelectAccountToExportModelItem.Selected)) { }

        public Profile Profile { get; set; }

        protected override Task<IEnumerable<SelectAccountToExportModelItem>> LoadItems()
        {
            // A profile without stored accounts preselects nothing.
            var chosen = Profile.Accounts ?? new AccountSetting[0];
            // GetAllAccounts is called inside Task.Run. The Select over its result is lazy, so it
            // runs when Load calls ToList. An account is preselected only when both its number and
            // its year id match a stored setting.
            return Task.Run(() => ApplicationController.GetAllAccounts(Profile).Select(x =>
            {
                var item = SelectAccountToExportModelItem.CreateFrom(x);
                item.Selected = chosen.Any(a => a.Number == item.AccountNumber && a.YearId == item.YearId);
                return item;
            }));
        }

        public IEnumerable<SelectAccountToExportModelItem> SelectedAccounts => Checked;
    }

    public class SelectSuppliersToExportForm : SelectionForm<SupplierModel>
    {
        public SelectSuppliersToExportForm() : base("Välj leverantörer att exportera", nameof(SupplierModel.IsSelected)) { }

        public Profile Profile { get; set; }

        protected override Task<IEnumerable<SupplierModel>> LoadItems()
        {
            return Task.Run(() => SuppliersController.GetSuppliers(Profile).Select(x =>
            {
                // The supplier models are changed in place: one is marked selected when the
                // profile already lists its supplier number.
                x.IsSelected = Profile.Suppliers.Any(s => s.SupplierNr == x.SupplierNr);
                return x;
            }));
        }

        public List<SupplierModel> SelectedSuppliers => Checked.ToList();
    }
}
