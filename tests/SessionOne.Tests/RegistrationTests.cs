/*
 * Drives the registration dialog through three refused attempts and a close, then checks the
 * program is still unregistered. Register fills the dialog's email and key boxes, clicks register
 * and returns the message label's text. The callback given to FormDriver.Start runs while the
 * dialog is up, so its results are kept in locals and asserted only once the driver is back.
 */
using System.Windows.Forms;
using Xunit;

namespace SessionOne.Tests
{
    public class RegistrationTests
    {
        static string Register(Registration dialog, string email, string key)
        {
            FormDriver.Field<TextBox>(dialog, "emailTextBox").Text = email;
            FormDriver.Field<TextBox>(dialog, "keyTextBox").Text = key;
            FormDriver.Field<Button>(dialog, "registerButton").PerformClick();
            return FormDriver.Field<Label>(dialog, "expiredLabel").Text;
        }

        [Fact]
        public void DialogRefusesEmptyEmailShortAndWrongKeysAndClosingLeavesProgramUnregistered()
        {
            string emptyEmail = null, shortKey = null, wrongKey = null;
            bool stillOpen = false;
            using (FormDriver app = FormDriver.Start(atRegistration: dialog =>
            {
                // The empty email is paired with a 20-character key, the 8-character key with a
                // valid email, and the third key is 28 characters, so each attempt varies one
                // thing.
                emptyEmail = Register(dialog, "", "0123456789ABCDEF0123");
                shortKey = Register(dialog, "user@example.com", "12345678");
                wrongKey = Register(dialog, "user@example.com", "0123456789ABCDEF0123CCDAABBC");
                // Read before the close click, showing that a refused key leaves the dialog open.
                stillOpen = dialog.Visible;
                FormDriver.Field<Button>(dialog, "closeButton").PerformClick();
            }))
            {
                Assert.Equal("Invalid email id or activation key", emptyEmail);
                Assert.Equal("Invalid email id or activation key", shortKey);
                Assert.Equal("Invalid email id or activation key", wrongKey);
                Assert.True(stillOpen);
                Assert.Equal(string.Empty, app.Get<string>("m_LoginKey"));
                app.Click("clearButton");
                Assert.Equal("0", app.Text("readCountLabel"));
            }
        }
    }
}
