/*
 * Tests pin down how BuildSettings is built from a device array or an XML group node, and how
 * ConfigInstance renders as text. Each fact builds its own input, so no state is shared between
 * tests.
 */
using System.Xml;
using Xunit;

namespace Spark.Launcher.Tests
{
    public class LauncherTests
    {
        [Fact]
        public void SettingsFromDevicesCopyTheArray()
        {
            string[] devices = new string[] { "Win32", "Linux" };
            BuildSettings settings = new BuildSettings("Release", devices);
            // Changing the caller's array after construction must not change SupportedDevices, as
            // the assertion below checks.
            devices[0] = "Changed";

            Assert.True(settings.IsValid);
            Assert.Equal(new string[] { "Win32", "Linux" }, settings.SupportedDevices);
            Assert.Equal("Release", settings.ToString());
        }

        [Fact]
        public void SettingsFromGroupReadOnlyResourceSets()
        {
            XmlDocument document = new XmlDocument();
            // Only children of class CBuildSettings_ResourcesSet count, so device C from COther
            // must be ignored, and A|B splits into two devices.
            document.LoadXml(
                "<OBJECT NAME=\"Debug\">" +
                "<OBJECT CLASSNAME=\"CBuildSettings_ResourcesSet\"><P><PROPERTY NAME=\"Supported devices\">A|B</PROPERTY></P></OBJECT>" +
                "<OBJECT CLASSNAME=\"COther\"><P><PROPERTY NAME=\"Supported devices\">C</PROPERTY></P></OBJECT>" +
                "<OBJECT CLASSNAME=\"CBuildSettings_ResourcesSet\"><P><PROPERTY NAME=\"Supported devices\">B</PROPERTY></P></OBJECT>" +
                "</OBJECT>");
            BuildSettings settings = new BuildSettings("Debug", document.DocumentElement);

            Assert.True(settings.IsValid);
            // Duplicates are kept in document order, so B appears once from each resource set.
            Assert.Equal(new string[] { "A", "B", "B" }, settings.SupportedDevices);
            Assert.Equal("Debug", settings.ToString());
        }

        [Fact]
        public void SettingsFromMissingGroupAreIncomplete()
        {
            // The cast selects the XmlNode overload, since a bare null would be ambiguous between
            // the two constructors.
            BuildSettings settings = new BuildSettings("Debug", (XmlNode)null);

            Assert.False(settings.IsValid);
            Assert.Empty(settings.SupportedDevices);
            Assert.Equal("Debug (incomplete)", settings.ToString());
        }

        [Fact]
        public void ConfigTextShowsSizeOnlyWhenForced()
        {
            Assert.Equal("Release:Win32;1280x720", new ConfigInstance("Release", "Win32", "en", 1280, 720, true).ToString());
            // With the last flag false, the size is replaced by default-resolution.
            Assert.Equal("Release:Win32;default-resolution", new ConfigInstance("Release", "Win32", "en", 1280, 720, false).ToString());
        }
    }
}
