using System;
using System.Xml;

namespace Spark.Launcher.Example
{
    /// <summary>
    /// Prints the builds of a resource-set file and a launch configuration for each of their devices.
    /// Usage: FILE NAME...
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            XmlDocument document = new XmlDocument();
            document.Load(args[0]);

            for (int i = 1; i < args.Length; i++)
            {
                XmlNode group = document.SelectSingleNode("//OBJECT[@NAME=\"" + args[i] + "\"]");
                BuildSettings settings = new BuildSettings(args[i], group);
                Console.WriteLine(settings);

                foreach (string device in settings.SupportedDevices)
                {
                    ConfigInstance config = new ConfigInstance(settings.Name, device, null, 0, 0, false);
                    Console.WriteLine("  " + config);
                }
            }
        }
    }
}
