/*
 * Checks that the about dialog writes IRC.macVal into txtMAC as decimal text and shows a "Ver."
 * label and lblMAC. It also checks that the dialog disposes itself on a click of lblSphere or on
 * Enter typed in txtKey, but not on another key.
 */
using System.Windows.Forms;
using Xunit;

namespace EldaVio.Tests
{
    public class AboutTests
    {
        [Fact]
        public void TheAboutDialogShowsTheRegistrationNumberAndClosesOnAClickOrEnter()
        {
            IRC.macVal = 3735928559;
            var about = new frmAbout();
            about.txtMAC.Visible = true;
            about.Show();
            Application.DoEvents();
            Assert.Equal("3735928559", about.txtMAC.Text);
            Assert.StartsWith("Ver.", ((Label)about.Controls["lblVer"]).Text);
            Assert.True(about.Controls["lblMAC"].Visible);

            // The handlers are non-public, so reflection finds them with MainWindow.Members and
            // calls them as their controls would, with the form as sender.
            typeof(frmAbout).GetMethod("lblSphere_Click", MainWindow.Members).Invoke(about, new object[] { about, null });
            Assert.True(about.IsDisposed);

            var keyed = new frmAbout();
            keyed.Show();
            var press = typeof(frmAbout).GetMethod("txtKey_KeyPress", MainWindow.Members);
            press.Invoke(keyed, new object[] { keyed.txtKey, new KeyPressEventArgs('7') });
            Assert.False(keyed.IsDisposed);
            press.Invoke(keyed, new object[] { keyed.txtKey, new KeyPressEventArgs('\r') });
            Assert.True(keyed.IsDisposed);
        }
    }
}
