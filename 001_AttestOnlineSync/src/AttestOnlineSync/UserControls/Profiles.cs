/*
 * User control whose single add button registers a new, default profile with the global state.
 */
using AttestOnlineSync.DataTypes;
using BELNOLIO.Logging;
using System;
using System.Windows.Forms;

namespace AttestOnlineSync.UserControls
{
    public partial class Profiles : UserControl
    {
        public Profiles()
        {
            InitializeComponent();
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            try
            {
                Globals.Instance.AddProfile(new Profile());
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte lägga till profil", ex);
                MessageBox.Show("Kunde inte lägga till profil: " + ex.Message);
            }
        }
    }
}
