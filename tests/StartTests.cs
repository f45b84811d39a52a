/*
 * Checks both answers to the licence window at start-up. Accepting leaves the main window shown
 * and unregistered, with its English labels and the unregistered-copy link visible. Refusing ends
 * with the main window disposed.
 */
using System.Windows.Forms;
using Xunit;

namespace NORLADOR.Tests
{
    public class StartTests
    {
        [Fact]
        public void AcceptingTheLicenceOpensTheMainWindowWithItsLabels()
        {
            Gui.Run(() =>
            {
                // StartAccepted hands back a main window that is already past the licence window,
                // so these asserts see its state after an Accept.
                NORLADOR main = Gui.StartAccepted();

                Assert.True(main.Visible);
                Assert.False(main.IsRegistered());
                Assert.Equal("GEDCOM file to read from", Gui.Control(main, "_labelGEDCOMInputFile").Text);
                Assert.Equal("Create &HTML files", Gui.Control(main, "_buttonCreateHTMLFiles").Text);
                Assert.Equal("***** Unregistered Copy  ******", Gui.Control(main, "_linkLabelUnregisteredVersion").Text);
                Assert.True(Gui.Control(main, "_linkLabelUnregisteredVersion").Visible);
            });
        }

        [Fact]
        public void NotAcceptingTheLicenceClosesTheProgram()
        {
            Gui.Run(() =>
            {
                // The refusal handler is set up before Show, so it is in place when the licence
                // window appears during start-up. WaitFor then polls until the window is disposed.
                Gui.When<UnregisteredDialog>(dialog => Gui.Click(dialog, "_buttonNotAccept"));
                NORLADOR main = new NORLADOR();
                main.Show();

                Gui.WaitFor(() => main.IsDisposed, 10);
            });
        }
    }
}
