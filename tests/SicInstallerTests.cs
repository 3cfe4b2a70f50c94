/*
 * Checks that SicInstaller, given a targetdir, records that folder in the installed program's user
 * settings. It copies the built exe and its config into a temporary folder whose name contains a
 * space, runs Install, then reads the copied config back.
 */
using System.Collections;
using System.Configuration;
using System.Configuration.Install;
using System.IO;
using Xunit;


namespace SicMenuFE.Tests {
    public class SicInstallerTests {
        [Fact]
        public void InstallWritesTheFolderIntoTheInstalledConfig() {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Sic Menu");
            Directory.CreateDirectory(dir);
            string built = Path.GetDirectoryName(typeof(SicInstaller).Assembly.Location);
            File.Copy(Path.Combine(built, "SicMenuFE.exe"), Path.Combine(dir, "SicMenuFE.exe"));
            File.Copy(Path.Combine(built, "SicMenuFE.exe.config"), Path.Combine(dir, "SicMenuFE.exe.config"));
            SicInstaller installer = new SicInstaller();
            installer.Context = new InstallContext();
            // The parameter is passed with a trailing separator, but the assertion compares
            // against the folder without it, so the test expects the installer to drop it.
            installer.Context.Parameters["targetdir"] = dir + Path.DirectorySeparatorChar;

            installer.Install(new Hashtable());

            Configuration config = ConfigurationManager.OpenExeConfiguration(Path.Combine(dir, "SicMenuFE.exe"));
            ClientSettingsSection section = (ClientSettingsSection)config.GetSectionGroup("userSettings").Sections["SicMenuFE.Properties.Settings"];
            Assert.Equal(dir, section.Settings.Get("SicmenuFolder").Value.ValueXml.InnerText);
            Directory.Delete(Path.GetDirectoryName(dir), true);
        }
    }
}
