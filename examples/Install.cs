using System.Collections;
using System.Configuration.Install;


namespace SicMenuFE {
    // Does the installer host's part: runs SicInstaller with targetdir set to the first argument.
    static class Install {
        static void Main(string[] args) {
            SicInstaller installer = new SicInstaller();
            installer.Context = new InstallContext();
            installer.Context.Parameters["targetdir"] = args[0];
            installer.Install(new Hashtable());
        }
    }
}
