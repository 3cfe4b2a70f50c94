/*
 * Runs as an installer custom action. It opens SicMenuFE.exe's configuration in the install
 * directory and writes that directory into the SicmenuFolder user setting. The base installer work
 * runs first.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Xml;


namespace SicMenuFE {
    /// <summary>
    /// With RunInstaller(true), installer tooling finds and runs this class.
    /// </summary>
    [RunInstaller(true)]
    public class SicInstaller : Installer
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        public SicInstaller()
        {
            InitializeComponent();
        }
        

        public override void Install(System.Collections.IDictionary stateSaver) {
            base.Install(stateSaver);
            string tdir = Context.Parameters["targetdir"];
            // There is no separator before the file name, so targetdir must end with one; e.g.
            // "C:\App\" gives "C:\App\SicMenuFE.exe".
            string tfile = string.Format("{0}SicMenuFE.exe", tdir);
            System.Configuration.Configuration configuration = System.Configuration.ConfigurationManager.OpenExeConfiguration(tfile);

            System.Configuration.ConfigurationSectionGroup settings = configuration.GetSectionGroup("userSettings");
            // The section group, the section and the setting must all exist, or the null
            // dereference throws and the install fails.
            System.Configuration.ClientSettingsSection settingsSection = settings.Sections["SicMenuFE.Properties.Settings"] as System.Configuration.ClientSettingsSection;
            System.Configuration.SettingElement oldValueElement = settingsSection.Settings.Get("SicmenuFolder");
            XmlDocument xd = new XmlDocument();
            XmlElement element = xd.CreateElement("value");
            // With a trailing separator, GetDirectoryName("C:\App\") returns "C:\App", so only the
            // separator is removed.
            element.InnerText = Path.GetDirectoryName(tdir);
            oldValueElement.Value.ValueXml = element;
            // ForceSave makes the section get written, because Modified mode otherwise saves only
            // sections it sees as changed.
            settingsSection.SectionInformation.ForceSave = true;
            configuration.Save(System.Configuration.ConfigurationSaveMode.Modified);
        }
    }
}
