using System;
using System.Windows.Forms;

namespace SessionOne
{
    /// <summary>
    /// Asks for the email id and activation key when no valid key is stored. A valid pair is kept on
    /// the main form, whose settings save it; closing the dialog leaves the program unregistered.
    /// </summary>
    public partial class Registration : Form
    {
        private SessionOneForm m_SessionOneForm;

        public Registration(SessionOneForm sessionOneForm)
        {
            InitializeComponent();
            m_SessionOneForm = sessionOneForm;
        }

        private void registerButton_Click(object sender, EventArgs e)
        {
            bool expired;
            if (KeyManagement.validateKey(emailTextBox.Text.Trim(), keyTextBox.Text.Trim(), out expired))
            {
                m_SessionOneForm.m_EmaiId = emailTextBox.Text.Trim();
                m_SessionOneForm.m_LoginKey = keyTextBox.Text.Trim();
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (expired)
            {
                expiredLabel.Text = "Key expired";
            }
            else
            {
                expiredLabel.Text = "Invalid email id or activation key";
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
