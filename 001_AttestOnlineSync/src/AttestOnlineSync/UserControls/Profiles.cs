using AttestOnlineSync.DataTypes;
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
                // Any exception from adding the profile is swallowed, so a failed add leaves no
                // message and no log entry.
                Globals.Instance.AddProfile(new Profile());
            }
            catch (Exception)
            {
            }
        }
    }
}
