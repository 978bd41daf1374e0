/*
 * Each test builds a main window through StandIn.MainWindow, opens an ExamPrep child under it and
 * checks the result through visible controls. The first test switches the menu's language combo to
 * French and expects the menus, the status text, the open child's title and a newly built exam
 * item to change. The second puts a script named xdg-open first on PATH that writes its first
 * argument to a file, then clicks Help and reads that file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace USBPolygraph2.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void LanguageChangeRelabelsTheMenuAndOpenScreens()
        {
            Form1 main = StandIn.MainWindow();
            main.Show();
            ExamPrep prep = new ExamPrep { MdiParent = main };
            prep.Show();

            // The enum value is cast to a combo index, so the combo must list the languages in the
            // enum's order.
            main.MainMenuStrip.Items.OfType<ToolStripComboBox>().Single().SelectedIndex = (int)swLocalization.Language.FRENCH;

            ToolStripMenuItem polygraphMenu = (ToolStripMenuItem)main.MainMenuStrip.Items[1];
            Assert.Equal("&Fichier", main.MainMenuStrip.Items[0].Text);
            Assert.Equal("Polygraphe", polygraphMenu.Text);
            Assert.Equal("Assistant d'examen", polygraphMenu.DropDownItems[0].Text);
            // The year comes from the clock at run time, so this expectation follows the current
            // year.
            Assert.Equal("(C) 2023-" + DateTime.Now.Year + " Bramevex Inc. Tous droits internationaux réservés",
                StandIn.Find<StatusStrip>(main, "statusStrip").Items[0].Text);
            Assert.Equal("La préparation du test", prep.Text);

            // The exam is created after the switch, so the text it adds must already be French.
            swExamData exam = new swExamData(null, new Label(), 63, 90, new Button(), new Button());
            exam.AddExamComplete();
            Assert.Equal("L'examen est terminé.", exam.QData[2].sQuestion);
            main.Close();
        }

        [Fact]
        public void HelpHandsThePageAddressToTheBrowser()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string opened = Path.Combine(dir, "opened");
            string browser = Path.Combine(dir, "xdg-open");
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > \"" + opened + "\"\n");
            // The script must be executable to be started; chmod and the ':' PATH separator below
            // tie this test to a Unix-like system.
            Process.Start("chmod", "+x " + browser).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
            Form1 main = StandIn.MainWindow();
            main.Show();
            ExamPrep prep = new ExamPrep { MdiParent = main };
            prep.Show();

            StandIn.Click(prep, "butHelp");

            // The launch does not wait for the script, so the file is polled for up to 50 × 100 ms
            // = 5 seconds.
            for (int i = 0; i < 50 && !File.Exists(opened); i++)
                Thread.Sleep(100);
            // Trim drops the newline that echo appends.
            Assert.Equal(Form1.HELP_SITE + "examprep.aspx", File.ReadAllText(opened).Trim());
            main.Close();
        }
    }
}
