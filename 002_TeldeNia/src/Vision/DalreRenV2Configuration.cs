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
        // Largura mínima e máxima (mm) dos contornos aceitos; 0 desliga o filtro.
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
    }

    /// <summary>
    /// Valores dos filtros da Smart Câmera, guardados em %TEMP%\EltaToFiles como DalreRenV2Calibration.
    /// </summary>
    public class DalreRenV2Configuration
    {
        private readonly string _FilePath = Path.Combine(Path.GetTempPath() + "EltaToFiles", "CameraConfiguration.json");

        public DalreRenV2ConfigurationValues Values { get; set; }

        //Construtor da Classe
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

        //Salvar o arquivo de configuração
        public void Save()
        {
            File.WriteAllText(_FilePath, JsonConvert.SerializeObject(this.Values));
        }

        //Carrega arquivo de configuração
        public void Load()
        {
            Values = JsonConvert.DeserializeObject<DalreRenV2ConfigurationValues>(File.ReadAllText(_FilePath));
        }

        //Limpa os dados do arquivo de configuração
        public void Clear()
        {
            if (File.Exists(_FilePath))
            {
                File.Delete(_FilePath);
            }
            DefaultValues();
            this.Save();
        }

        // Localiza se existe o arquivo de configuração
        public bool HasFileConfig()
        {
            return File.Exists(_FilePath);
        }

        // Configura valores default caso arquivo não exista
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
