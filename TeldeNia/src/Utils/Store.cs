/*
 * Holds the user's settings and persists them as JSON with Newtonsoft.Json. DueConfigValues is a
 * plain bag of properties, each carrying a DefaultValue attribute that Json.NET applies through
 * Populate when a key is absent from the file. DueConfiguration owns one DueConfigValues instance:
 * its constructor fills it with the defaults written in the LoadDefault methods and then calls
 * Load, which replaces the whole object with the file's contents when the file can be parsed. When
 * the default file is missing, empty or unparseable, Load writes the current values back through
 * Save, so the next start finds a file.
 */
using System;
using System.ComponentModel;
using System.IO;
using Newtonsoft.Json;

namespace TeldeNia.Utils
{
    /// <summary>
    /// With DefaultValueHandling.Populate, a JSON object lacking one of these keys still
    /// deserializes, and that property receives its DefaultValue instead of the type's zero;
    /// serialization is unaffected, so Save writes every property, default or not.
    /// </summary>
    [Serializable]
    public class DueConfigValues
    {
        /// <summary>
        /// Each default appears twice: in the attribute, used for keys missing from a loaded file,
        /// and in DueConfiguration.LoadDefaultMachineParams, used when no file is read. Changing
        /// one without the other makes a fresh start and a file missing the key disagree, e.g. 250
        /// here against a different number there.
        /// </summary>
        [DefaultValue(250)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int PotenciaDisparo
        {
            get { return _PotenciaDisparo; }
            set { _PotenciaDisparo = value; }
        }
        private int _PotenciaDisparo;

        [DefaultValue(25)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int PotenciaMira
        {
            get { return _PotenciaMira; }
            set { _PotenciaMira = value; }
        }
        private int _PotenciaMira;

        [DefaultValue(150)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int PotenciaMiraStart
        {
            get { return _PotenciaMiraStart; }
            set { _PotenciaMiraStart = value; }
        }
        private int _PotenciaMiraStart;

        [DefaultValue(130)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int PotenciaMiraStartPro
        {
            get { return _PotenciaMiraStartPro; }
            set { _PotenciaMiraStartPro = value; }
        }
        private int _PotenciaMiraStartPro;

        /// <summary>
        /// No LoadDefault method sets this property, so after a start with no readable file it
        /// holds null rather than the attribute default; Save then writes that null, and since the
        /// key is present on the next load, Populate does not replace it.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string RotaryAxisDiameter
        {
            get { return _RotaryAxisDiameter; }
            set { _RotaryAxisDiameter = value; }
        }
        private string _RotaryAxisDiameter;

        [DefaultValue(true)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public bool LimitCuttingFeedrate
        {
            get { return _LimitCuttingFeedrate; }
            set { _LimitCuttingFeedrate = value; }
        }
        private bool _LimitCuttingFeedrate;

        [DefaultValue(true)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public bool LimitContourFeedrate
        {
            get { return _LimitContourFeedrate; }
            set { _LimitContourFeedrate = value; }
        }
        private bool _LimitContourFeedrate;

        [DefaultValue(50)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int MaxCuttingFeedrate
        {
            get { return _MaxCuttingFeedrate; }
            set { _MaxCuttingFeedrate = value; }
        }
        private int _MaxCuttingFeedrate;

        [DefaultValue(0d)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public double AdjustLine
        {
            get { return _AdjustLine; }
            set { _AdjustLine = value; }
        }
        private double _AdjustLine;

        [DefaultValue(5d)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public double Overscanning
        {
            get { return _Overscanning; }
            set { _Overscanning = value; }
        }
        private double _Overscanning;

        [DefaultValue(0.4f)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public float ThinLineThresholdMM
        {
            get { return _ThinLineThresholdMM; }
            set { _ThinLineThresholdMM = value; }
        }
        private float _ThinLineThresholdMM;

        [DefaultValue(1.4f)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public float ThinLinePowerMultiplier
        {
            get { return _ThinLinePowerMultiplier; }
            set { _ThinLinePowerMultiplier = value; }
        }
        private float _ThinLinePowerMultiplier;

        /// <summary>
        /// The JSON key is the property name DefaulLimitOverscanning, not the backing field name;
        /// renaming the property would change the key, and existing files would then load this
        /// setting from the attribute default.
        /// </summary>
        [DefaultValue(true)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public bool DefaulLimitOverscanning
        {
            get { return _LimitOverscanning; }
            set { _LimitOverscanning = value; }
        }
        private bool _LimitOverscanning;
        
        [DefaultValue(false)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public bool DefaulThinLineDetection
        {
            get { return _ThinLineDetection; }
            set { _ThinLineDetection = value; }
        }
        private bool _ThinLineDetection;

        [DefaultValue(50)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int MaxContourFeedrate
        {
            get { return _MaxContourFeedrate; }
            set { _MaxContourFeedrate = value; }
        }
        private int _MaxContourFeedrate;
        
        [DefaultValue(true)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public bool SearchUsb
        {
            get { return _SearchUsb; }
            set { _SearchUsb = value; }
        }
        private bool _SearchUsb;

        // SVG Configurations
        [DefaultValue("Media")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string Resolution
        {
            get { return _Resolution; }
            set { _Resolution = value; }
        }
        private string _Resolution;

        [DefaultValue("Preto e branco")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string EngravingType
        {
            get { return _EngravingType; }
            set { _EngravingType = value; }
        }
        private string _EngravingType;

        [DefaultValue(250)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int Threshold
        {
            get { return _Threshold; }
            set { _Threshold = value; }
        }
        private int _Threshold;

        [DefaultValue(50)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int LevelGS
        {
            get { return _LevelGS; }
            set { _LevelGS = value; }
        }
        private int _LevelGS;

        [DefaultValue(false)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public bool UnidirectionalFill
        {
            get { return _UnidirectionalFill; }
            set { _UnidirectionalFill = value; }
        }
        private bool _UnidirectionalFill;

        // Replicar configurations
        [DefaultValue(false)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public bool ReplicarMovementType
        {
            get { return _ReplicarMovementType; }
            set { _ReplicarMovementType = value; }
        }
        private bool _ReplicarMovementType;

        /// <summary>
        /// ReplicarRows and ReplicarColumns default to 1 and no setter checks them, so a file may
        /// set them to 0 or a negative count.
        /// </summary>
        [DefaultValue(1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int ReplicarRows
        {
            get { return _ReplicarRows; }
            set { _ReplicarRows = value; }
        }
        private int _ReplicarRows;
        [DefaultValue(1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int ReplicarColumns
        {
            get { return _ReplicarColumns; }
            set { _ReplicarColumns = value; }
        }
        private int _ReplicarColumns;
        [DefaultValue(0.5f)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public float ReplicarOffsetX
        {
            get { return _ReplicarOffsetX; }
            set { _ReplicarOffsetX = value; }
        }
        private float _ReplicarOffsetX;
        [DefaultValue(0.5f)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public float ReplicarOffsetY
        {
            get { return _ReplicarOffsetY; }
            set { _ReplicarOffsetY = value; }
        }
        private float _ReplicarOffsetY;

        // Laser Cooler
        [DefaultValue(100)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int CoolerWorkHigh
        {
            get { return _CoolerWorkHigh; }
            set { _CoolerWorkHigh = value; }
        }
        private int _CoolerWorkHigh;

        [DefaultValue(70)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int CoolerWorkMedium
        {
            get { return _CoolerWorkMedium; }
            set { _CoolerWorkMedium = value; }
        }
        private int _CoolerWorkMedium;

        [DefaultValue(40)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int CoolerWorkLow
        {
            get { return _CoolerWorkLow; }
            set { _CoolerWorkLow = value; }
        }
        private int _CoolerWorkLow;

        [DefaultValue(0)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int CoolerWorkOff
        {
            get { return _CoolerWorkOff; }
            set { _CoolerWorkOff = value; }
        }
        private int _CoolerWorkOff;

        [DefaultValue(100)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int CoolerIdleHigh
        {
            get { return _CoolerIdleHigh; }
            set { _CoolerIdleHigh = value; }
        }
        private int _CoolerIdleHigh;

        [DefaultValue(70)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int CoolerIdleMedium
        {
            get { return _CoolerIdleMedium; }
            set { _CoolerIdleMedium = value; }
        }
        private int _CoolerIdleMedium;

        [DefaultValue(40)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int CoolerIdleLow
        {
            get { return _CoolerIdleLow; }
            set { _CoolerIdleLow = value; }
        }
        private int _CoolerIdleLow;

        [DefaultValue(0)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int CoolerIdleOff
        {
            get { return _CoolerIdleOff; }
            set { _CoolerIdleOff = value; }
        }
        private int _CoolerIdleOff;

        /// <summary>
        /// CoolerMode and CoolerModeStandby are bare ints, defaulting to 0 and 2; this class stores
        /// and reloads them without interpreting the number.
        /// </summary>
        [DefaultValue(0)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int CoolerMode
        {
            get { return _CoolerMode; }
            set { _CoolerMode = value; }
        }
        private int _CoolerMode;

        [DefaultValue(2)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int CoolerModeStandby
        {
            get { return _CoolerModeStandby; }
            set { _CoolerModeStandby = value; }
        }
        private int _CoolerModeStandby;
        
    }

    /// <summary>
    /// Owns the live settings object. Load may swap Values for a new instance, so code that kept a
    /// reference to the earlier Values would not see settings loaded later.
    /// </summary>
    public class DueConfiguration
    {
        public DueConfigValues Values
        {
            get { return _Values; }
            set { _Values = value; }
        }
        private DueConfigValues _Values;

        /// <summary>
        /// Path.GetTempPath() ends with a separator, so concatenation gives
        /// "&lt;temp&gt;\EltaToFiles". Save does not create this folder; it has to exist before
        /// the first save.
        /// </summary>
        private readonly string _defaultFilePath = Path.Combine(Path.GetTempPath() + "EltaToFiles", "UsrSettings.json");


        /// <summary>
        /// Order matters: the code defaults are assigned first so that, when Load finds no usable
        /// file, Values still holds them and Save writes them out. If no file exists and the folder
        /// is missing, Save's File.Create throws and the constructor fails.
        /// </summary>
        public DueConfiguration()
        {
            Values = new DueConfigValues();
            LoadDefaultValues();
            Load();
        }

        /// <summary>
        /// Runs all three group resets; the public methods let a caller restore just one group,
        /// e.g. only the Replicar settings, without touching the rest.
        /// </summary>
        private void LoadDefaultValues()
        {
            LoadDefaultMachineParams();
            LoadDefaultSvgParams();
            LoadDefaultReplicarParams();
        }

        /// <summary>
        /// Covers the machine and cooler properties; no group sets RotaryAxisDiameter, so none of
        /// these resets clears it.
        /// </summary>
        public void LoadDefaultMachineParams()
        {
            Values.PotenciaDisparo = 250;
            Values.PotenciaMira = 25;
            Values.PotenciaMiraStart = 150;
            Values.PotenciaMiraStartPro = 130;
            Values.LimitCuttingFeedrate = true;
            Values.LimitContourFeedrate = true;
            Values.MaxCuttingFeedrate = 50;
            Values.MaxContourFeedrate = 50;
            Values.SearchUsb = true;
            Values.AdjustLine = 0;
            Values.Overscanning = 5;
            Values.DefaulLimitOverscanning = true;
            Values.ThinLineThresholdMM = 0.4f;
            Values.ThinLinePowerMultiplier = 1.4f;
            Values.DefaulThinLineDetection = false;
            Values.CoolerWorkHigh = 100;
            Values.CoolerWorkMedium = 70;
            Values.CoolerWorkLow = 40;
            Values.CoolerWorkOff = 0;
            Values.CoolerIdleHigh = 100;
            Values.CoolerIdleMedium = 70;
            Values.CoolerIdleLow = 40;
            Values.CoolerIdleOff = 0;
            Values.CoolerMode = 0;
            Values.CoolerModeStandby = 2;
        }

        public void LoadDefaultSvgParams()
        {
            Values.Resolution = "Media";
            Values.EngravingType = "Preto e branco";
            Values.Threshold = 250;
            Values.LevelGS = 50;
            Values.UnidirectionalFill = false;
        }

        public void LoadDefaultReplicarParams()
        {
            Values.ReplicarMovementType = false;
            Values.ReplicarRows = 1;
            Values.ReplicarColumns = 1;
            Values.ReplicarOffsetX = 0.5f;
            Values.ReplicarOffsetY = 0.5f;
        }

        /// <summary>
        /// An empty filePath selects the default file. The file is created first if absent, outside
        /// the try, so a missing folder or denied access throws to the caller; a failure in the
        /// following WriteAllText is caught and ignored, so the method returns normally even when
        /// nothing was written.
        /// </summary>
        public void Save(string filePath = "")
        {
            if (filePath == "") filePath = _defaultFilePath;

            // Verifica se o arquivo já existe
            if (!System.IO.File.Exists(filePath)) System.IO.File.Create(filePath).Dispose();

            // Uses Json.NET default settings: one line of JSON with every public property of
            // Values, nulls included.
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(Values);
            try
            {
                System.IO.File.WriteAllText(filePath, json);
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// With a readable, non-empty file, Values becomes a newly deserialized object and keys
        /// absent from the file take their attribute defaults. ReadAllText sits outside the try, so
        /// I/O errors propagate; only parse errors are swallowed.
        /// </summary>
        public void Load(string filePath = "")
        {
            if (filePath == "")
                filePath = _defaultFilePath;

            if (System.IO.File.Exists(filePath))
            { // if exists
                var json = System.IO.File.ReadAllText(filePath);
                if (json != "")
                {
                    try
                    {
                        // A successful parse returns at once, skipping the save below, so Load
                        // never rewrites a valid file.
                        Values = Newtonsoft.Json.JsonConvert.DeserializeObject<DueConfigValues>(json);
                        return;
                    }
                    catch
                    {
                    }
                }
            }

            // If not exists or could not be read we will create with default values
            if (filePath == _defaultFilePath) Save(filePath);
        }
    }
}
