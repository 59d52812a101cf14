/*
 * Checks that a first start asks for a log folder and lays it out, and that a later start asks
 * nothing.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELRINIX.Properties;
using Xunit;

namespace BELRINIX.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartAsksForTheLogFolderAndLaysItOut()
        {
            // A new empty temp folder is what the folder dialog answers with; firstStart makes
            // Build skip Support's prepared log folder.
            Support.Folder = Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "belrinix-first-" + System.Guid.NewGuid().ToString("N"))).FullName;
            Interface window = Support.Start(firstStart: true);

            string log = Support.Folder + "/Lanritec/";
            Assert.Contains("Please select a folder where logs are to be stored", Support.Messages);
            // The log folder is created inside the chosen folder rather than being the chosen
            // folder itself.
            Assert.Equal(log, Log.Default.LogLoc);
            Assert.True(Directory.Exists(log + "Projects/Default"));
            Assert.Equal(Resources.defaultReflector.Trim(), File.ReadAllText(log + "Settings/Default Reflector.txt").Trim());
            Support.Ui(() =>
            {
                Form settings = Support.Field<Form>(window, "settings");
                Assert.True(settings.Visible && settings.TopMost);
            });
        }

        [Fact]
        public void SecondStartAsksNothing()
        {
            // Messages accumulates across tests, so the count before the start is compared with
            // the count after rather than checked for zero.
            int asked = Support.Messages.Count(m => m.StartsWith("Please select a folder"));
            Support.Start();
            Assert.Equal(asked, Support.Messages.Count(m => m.StartsWith("Please select a folder")));
        }
    }
}
