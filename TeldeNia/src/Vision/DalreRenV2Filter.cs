/*
 * Keeps a list of filter templates saved as JSON under the system temp folder. Construction loads
 * the file if it exists; otherwise it writes one default 7 by 7 blur template. Clear deletes the
 * file and writes those defaults again.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace TeldeNia.Vision
{
    public class DalreRenV2Filter
    {
        private List<DalreRenV2FilterTemplate> _FilterTemplates;

        public List<DalreRenV2FilterTemplate> FilterTemplates
        {
            get { return _FilterTemplates; }
            set { _FilterTemplates = value; }
        }

        /// <summary>
        /// GetTempPath ends with a separator, so the concatenation names a subfolder of temp. Field
        /// initialisers run before the constructor reads this path.
        /// </summary>
        private readonly string _FilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath() + "EltaToFiles", "FilterTemplates.json");
        public DalreRenV2Filter()
        {
            if(HasFileConfig())
            {
                Load();
            }
            else
            {
                DefaultValues();
                Save();
            }
        }

        public void Save()
        {
            System.IO.File.WriteAllText(_FilePath, JsonConvert.SerializeObject(FilterTemplates));
        }

        public void Load()
        {
            // Replaces the whole list with the file contents and discards any unsaved changes.
            FilterTemplates = JsonConvert.DeserializeObject<List<DalreRenV2FilterTemplate>>(System.IO.File.ReadAllText(_FilePath));
        }

        public void Clear()
        {
            if (System.IO.File.Exists(_FilePath))
            {
                System.IO.File.Delete(_FilePath);
            }
            DefaultValues();
            Save();
        }

        public bool HasFileConfig()
        {
            if (System.IO.File.Exists(_FilePath))
                return true;
            return false;
        }

        private void DefaultValues()
        {
            FilterTemplates = new List<DalreRenV2FilterTemplate>();
            FilterTemplates.Add(new DalreRenV2FilterTemplate(DalreRenFilterType.Blur, 7, 7));
        }
    }
}
