using Newtonsoft.Json;
using System.IO;

namespace TeldeNia.Vision
{
    public class DalreRenV2ConfigurationValues
    {
        public float BrightnessAlpha { get; set; }
        public float BrightnessBeta { get; set; }
        public int Threshold { get; set; }
        public int Erode { get; set; }
        public int Dilate { get; set; }
        // Minimum and maximum width (mm) of the accepted contours; 0 turns the filter off.
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
    }

    /// <summary>
    /// Values of the Smart Camera filters, stored in %TEMP%\EltaToFiles\CameraConfiguration.json.
    /// </summary>
    public class DalreRenV2Configuration
    {
        private readonly string _FilePath = Path.Combine(Path.GetTempPath() + "EltaToFiles", "CameraConfiguration.json");

        public DalreRenV2ConfigurationValues Values { get; set; }

        // Constructor of the class
        public DalreRenV2Configuration()
        {
            if (HasFileConfig())
            {
                Load();
            }
            else
            {
                DefaultValues();
                Save();
            }
        }

        // Saves the configuration file
        public void Save()
        {
            File.WriteAllText(_FilePath, JsonConvert.SerializeObject(this.Values));
        }

        // Loads the configuration file
        public void Load()
        {
            Values = JsonConvert.DeserializeObject<DalreRenV2ConfigurationValues>(File.ReadAllText(_FilePath));
        }

        // Finds out whether the configuration file exists
        public bool HasFileConfig()
        {
            return File.Exists(_FilePath);
        }

        // Sets default values when the file does not exist
        private void DefaultValues()
        {
            Values = new DalreRenV2ConfigurationValues
            {
                BrightnessAlpha = 1,
                BrightnessBeta = 0,
                Threshold = 127,
                Erode = 0,
                Dilate = 0,
                MinWidth = 0,
                MaxWidth = 0
            };
        }
    }
}
