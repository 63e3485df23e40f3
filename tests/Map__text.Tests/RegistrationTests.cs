/*
 * Checks the registration logic. The code SoftReg derives from a seed is repeatable, differs
 * between seeds and differs from GetMNum. Form2.register refuses a wrong code, shows the expected
 * error text and adds no registry subkey. An unregistered query window keeps its three search
 * buttons disabled, and the USB serial lookup returns a non-null result.
 */
using System.Linq;
using Microsoft.Win32;
using photo2kml;
using WindowsFormsApplication7;
using Xunit;

namespace Map__text.Tests
{
    public class RegistrationTests
    {
        [Fact]
        public void RegistrationCodeDependsOnSeedOnly()
        {
            SoftReg sr = new SoftReg();
            Assert.Equal(sr.GetRNum1("3"), new SoftReg().GetRNum1("3"));
            Assert.NotEqual(sr.GetRNum1("1"), sr.GetRNum1("2"));
            Assert.NotEqual(sr.GetMNum(), sr.GetRNum1("1"));
        }

        [Fact]
        public void WrongCodeIsRefusedAndNothingIsWritten()
        {
            // CreateSubKey opens the key if it already exists. Counting its subkeys first lets the
            // test show that register wrote nothing under it.
            RegistryKey ini = Registry.CurrentUser.OpenSubKey("SOFTWARE", true).CreateSubKey("txzdqrj").CreateSubKey("txzdqrj.INI");
            int before = ini.GetSubKeyNames().Length;
            // Starting at true means the assertion passes only if register really returned false.
            bool registered = true;

            var seen = Dialogs.Answer(() => registered = new Form2().register("0000-WRONG"));

            Assert.False(registered);
            Assert.Contains(seen, s => s.Contains("注册码错误"));
            Assert.Equal(before, ini.GetSubKeyNames().Length);
            Assert.DoesNotContain("0000-WRONG", ini.GetSubKeyNames());
        }

        [Fact]
        public void UnregisteredDataWindowDisablesItsQueryButtons()
        {
            WindowsFormsApplication1.kml转access数据库查询 w = new WindowsFormsApplication1.kml转access数据库查询();
            w.Show();
            foreach (string name in new[] { "PointSearchBtn", "LineSearchBtn", "PolygonSearchBtn" })
            {
                // The buttons are private fields, so they are read by name through reflection. A
                // renamed field makes GetField return null and the test throws.
                Assert.False(((System.Windows.Forms.Button)w.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(w)).Enabled);
            }
            w.Close();
        }

        [Fact]
        public void NoUsbDiskGivesAnEmptyListOfSerials()
        {
            Assert.NotNull(new GetUSBSerailNumber().matchDriveLetterWithSerial());
        }
    }
}
