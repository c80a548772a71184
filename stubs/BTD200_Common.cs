// Stand-in for BRATEVEL.BTD200_Common, the outside library that the detector's programs share. It
// holds only what Lightning Works and the server stand-in use: the module table that MODULE-INFO
// fills and the detector's operating modes.
namespace BRATEVEL.BTD200_Common
{
    /// <summary>
    /// Version details of one module of the detector system, one entry per MODULE-INFO index.
    /// </summary>
    public class ModuleInfo
    {
        public string Name;
        public string Version = "";
        public string SerialNumber = "";
        public string BuildDate = "";
        public string PartNumber = "";

        public static readonly ModuleInfo[] ModuleInfos =
        {
            new ModuleInfo { Name = "BTD-200" },
            new ModuleInfo { Name = "User Computer" },
            new ModuleInfo { Name = "Base Control Box" },
            new ModuleInfo { Name = "Direction Finder" },
            new ModuleInfo { Name = "Wide Area Sounder" }
        };
    }

    public class BTDConfiguration
    {
        /// <summary>
        /// The detector's operating modes. The client uses 10 for a lost detector, so no mode
        /// takes that value.
        /// </summary>
        public enum SamplingStates
        {
            STOP_SAMPLING = 0,
            START_SAMPLING = 1,
            PAUSED_BY_SERVER = 2
        }
    }
}
