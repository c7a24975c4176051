namespace Spark.Launcher
{
    /// <summary>
    /// An instance of a configuration 
    /// </summary>
    class ConfigInstance
    {
        /// <summary>
        /// Window/Fullscreen size
        /// </summary>
        public int width, height;

        /// <summary>
        /// Config name
        /// </summary>
        public string build;
        
        /// <summary>
        /// Config platform name
        /// </summary>
        public string platform;
        
        /// <summary>
        /// Config language
        /// </summary>
        public string lang;

        /// <summary>
        /// If size is forced
        /// </summary>
        public bool forceSize;

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigInstance(string build, string platform, string language, int width, int height, bool forceSize)
        {
            this.build = build;
            this.platform = platform;
            this.lang = language;
            this.width = width;
            this.height = height;
            this.forceSize = forceSize;
        }

        /// <summary>
        /// The text form is "build:platform;size", e.g. "Release:Win32;1280x720".
        /// </summary>
        public override string ToString()
        {
            // Width and height only appear when the size is forced; otherwise they are left out
            // even if set, and "default-resolution" is written instead.
            if (forceSize)
                return build + ":" + platform + ";" + width + "x" + height;
            else
                return build + ":" + platform + ";default-resolution";   
        }
    }
}
