using System;
using TeldeNia.Vision.Geometry;
using Emgu.CV;
using Emgu.CV.Structure;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace TeldeNia.Vision
{
    //Class de filtro customizado
    [Serializable]
    public class DalreRenV2FilterTemplate
    {
        private DalreRenFilterType _FilterType;
        public DalreRenFilterType FilterType
        {
            get { return _FilterType; }
            set { _FilterType = value; }
        }

        /// <summary>
        /// Meaning depends on FilterType in DalreRenV2.ApplyFilter: brightness alpha and beta, blur
        /// width and height, or threshold and max value. For dilate and erode, Value1 is the
        /// iteration count and Value2 is unused.
        /// </summary>
        private float _Value1;
        public float Value1
        {
            get { return _Value1; }
            set { _Value1 = value; }
        }

        private float _Value2;

        public float Value2
        {
            get { return _Value2; }
            set { _Value2 = value; }
        }

        public DalreRenV2FilterTemplate() { }

        public DalreRenV2FilterTemplate(DalreRenFilterType FilterType, float Value1, float Value2)
        {
            this._FilterType = FilterType;
            this._Value1 = Value1;
            this._Value2 = Value2;
        }
    } 
}
