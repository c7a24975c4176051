using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Spark.Launcher {
    /// <summary>
    /// Handle game build significatif data.
    /// </summary>
    public class BuildSettings
    {
        /// <summary>
        /// Setting name
        /// </summary>
        public string Name
        {
            get;
            protected set;
        }

        /// <summary>
        /// List of devices supporting this settings.
        /// </summary>
        public List<string> SupportedDevices
        {
            get;
            protected set;
        }

        /// <summary>
        /// Check if this build settings describes something.
        /// 
        /// A settings must be valid before calling any other 
        /// functions !
        /// </summary>
        public bool IsValid
        {
            get;
            private set;
        }

        /// <summary>
        /// Build a BuildSettings from an existing descriptor.
        /// </summary>
        /// <param name="name">Build id name</param>
        /// <param name="supportedDevices">Supported devices</param>
        public BuildSettings(string name, string[] supportedDevices)
        {
            Name = name;
            // The array is copied, so later changes to the caller's array do not affect this list;
            // a null array throws here.
            SupportedDevices = new List<string>(supportedDevices);
            IsValid = true;
        }
        
        /// <summary>
        /// Build a BuildSettings from a configuration XmlNode.
        /// </summary>
        /// <param name="name">Build id name</param>
        /// <param name="resourceSetGroup">XML root node containing information</param>
        public BuildSettings(string name, XmlNode resourceSetGroup)
        {
            Name = name;
            SupportedDevices = new List<string>();
            // A missing group node yields an empty, invalid settings instead of an exception.
            IsValid = resourceSetGroup != null;

            if (IsValid)
            {
                // Only resource set objects contribute devices; any other child object is ignored.
                XmlNodeList resourceSets = resourceSetGroup.SelectNodes("./OBJECT[@CLASSNAME=\"CBuildSettings_ResourcesSet\"]");
                foreach (XmlNode resourceSet in resourceSets)
                {
                    // Each resource set must have a "Supported devices" property, otherwise this
                    // throws. The value is pipe separated, e.g. "A|B" gives two devices.
                    string[] supported = resourceSet.SelectSingleNode("./*/PROPERTY[@NAME=\"Supported devices\"]").InnerText.Split('|');
                    // Devices from all resource sets are appended without removing duplicates.
                    SupportedDevices.AddRange(supported);
                }
            }
        }

        /// <summary>
        /// Text representation of this settings.
        /// </summary>
        public override string ToString()
        {
            // Invalid settings get a marker, e.g. "Debug (incomplete)".
            return Name + (IsValid ? "" : " (incomplete)");
        }
    }
}
