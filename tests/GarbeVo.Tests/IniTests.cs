/*
 * Checks Ini against a temp file that has the same key name in two sections. A write replaces a
 * key in place, adds a missing key after its section's last key and ahead of the blank line, and
 * adds a missing section at the end. Reads ignore the case of section and key, and give "" for a
 * missing key.
 */
using System.IO;
using Xunit;

namespace NorlaTro.Tests
{
    public class IniTests
    {
        [Fact]
        public void a_write_changes_or_adds_its_key_in_its_section_and_keeps_the_rest()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "[Settings]", "Baudrate=9600", "", "[Other]", "Baudrate=1" });
            Ini ini = new Ini(path);

            ini.WriteValue("Settings", "Baudrate", "115200");
            ini.WriteValue("Settings", "LastPath", "/tmp");
            ini.WriteValue("New", "Key", "v");

            Assert.Equal(new[] { "[Settings]", "Baudrate=115200", "LastPath=/tmp", "", "[Other]", "Baudrate=1", "[New]", "Key=v" }, File.ReadAllLines(path));
            Assert.Equal("115200", ini.ReadValue("settings", "BAUDRATE"));
            Assert.Equal("1", ini.ReadValue("Other", "Baudrate"));
            Assert.Equal("", ini.ReadValue("Other", "Missing"));
        }
    }
}
