using TeldeNia.Vision.Geometry;
using Emgu.CV;
using Emgu.CV.Structure;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TeldeNia.Vision
{
    //Class com a lista de dados da calibração da câmera
    [Serializable]
    public class DalreRenV2CalibrationValues
    {
        private Matrix<double> _CameraMatrix;
        public Matrix<double> CameraMatrix
        {
            get { return _CameraMatrix; }
            set { _CameraMatrix = value; }
        }

        private Matrix<double> _DistCoeffs;

        public Matrix<double> DistCoeffs
        {
            get { return _DistCoeffs; }
            set { _DistCoeffs = value; }
        }

        /// <summary>
        /// Pixels per centimetre, used by every pixel-millimetre conversion in DalreRenV2.
        /// </summary>
        private double _PixelRatioCM;

        public double PixelRatioCM
        {
            get { return _PixelRatioCM; }
            set { _PixelRatioCM = value; }
        }

        [System.ComponentModel.DefaultValue(0)]
        private double _Angle;

        public double Angle
        {
            get { return _Angle; }
            set { _Angle = value; }
        }

        //Lista pontos x e y da perspectiva da mesa
        private List<PointF> _PerspectiveTransform;

        /// <summary>
        /// Exactly four points enable the perspective correction in CalibrateImage; null or any
        /// other count skips it.
        /// </summary>
        public List<PointF> PerspectiveTransform
        {
            get { return _PerspectiveTransform; }
            set { _PerspectiveTransform = value; }
        }
    }

    //Class de interação para o arquivo de configuração
    public class DalreRenV2Calibration
    {
        /// <summary>
        /// GetTempPath ends with a separator, so the folder name can be appended directly.
        /// File.WriteAllText does not create the EltaToFiles folder, so it must already exist.
        /// </summary>
        private readonly string _FilePath = Path.Combine(Path.GetTempPath() + "EltaToFiles", "CameraCalibration.json");

        private DalreRenV2CalibrationValues _Values;

        public DalreRenV2CalibrationValues Values
        {
            get { return _Values; }
            set { _Values = value; }
        }

        //Construtor da Classe
        public DalreRenV2Calibration()
        {
            // When no file exists, defaults are written, so after construction the file exists
            // unless Save throws.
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
            Values = JsonConvert.DeserializeObject<DalreRenV2CalibrationValues>(File.ReadAllText(_FilePath));
        }

        //Limpa os dados do arquivo de configuração
        public void Clear()
        {
            if (File.Exists(_FilePath))
            {
                File.Delete(_FilePath);
            }
            // Leaves a file with default values rather than no file.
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
            // PixelRatioCM and Angle stay 0 and PerspectiveTransform stays null, so perspective
            // correction is skipped until they are set.
            Values = new DalreRenV2CalibrationValues();
            Values.CameraMatrix = new Matrix<double>(3, 3);
            Values.DistCoeffs = new Matrix<double>(1, 5);

            // Layout is fx, 0, cx / 0, fy, cy / 0, 0, 1.
            Values.CameraMatrix[0, 0] = 20359.8621;
            Values.CameraMatrix[0, 1] = 0;
            Values.CameraMatrix[0, 2] = 1846.353;
            Values.CameraMatrix[1, 0] = 0;
            Values.CameraMatrix[1, 1] = 20416.2334;
            Values.CameraMatrix[1, 2] = 1120.88136;
            Values.CameraMatrix[2, 0] = 0;
            Values.CameraMatrix[2, 1] = 0;
            Values.CameraMatrix[2, 2] = 1;
            // Coefficient order follows OpenCV: k1, k2, p1, p2, k3.
            Values.DistCoeffs[0, 0] = -14.0678396;
            Values.DistCoeffs[0, 1] = 226.526159;
            Values.DistCoeffs[0, 2] = -0.00793464468;
            Values.DistCoeffs[0, 3] = 0.00463313108;
            Values.DistCoeffs[0, 4] = -2116.15982;
        }
    }
}
