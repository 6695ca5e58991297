/*
 * Defines the records behind a project listing. Project aggregates images, categories, materials,
 * its designer as a Users.User and a ProjectFile, and keeps prices both as a float and as
 * preformatted text. SelectedFile pairs a file name with an open Stream. ProjectCategory and
 * Material return their name from ToString, so converting either to a string shows just the name.
 */
using Nancy.Diagnostics;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Policy;

namespace TeldeNia.Dtos
{
    public class Project
    {
        public int id { get; set; }
        public string shortDescription { get; set; }
        public string longDescription { get; set; }
        public string formattedPrice { get; set; }
        public DateTime createdAt { get; set; }
        public List<Image> images { get; set; }
        public List<ProjectCategory> categories { get; set; }
        public List<Material> materials { get; set; }
        public string name { get; set; }
        public string situation { get; set; }
        /// <summary>
        /// designerUser reuses Users.User, so a project carries the whole user shape, including
        /// that class's ToString.
        /// </summary>
        public Users.User designerUser { get; set; }
        public ProjectFile projectFile { get; set; }
        public bool bought { get; set; }
        /// <summary>
        /// price is a float while formattedPrice and previousPrice are text, and nothing in this
        /// class derives one from another.
        /// </summary>
        public float price { get; set; }
        public string previousPrice { get; set; }
        public bool premium { get; set; }
    }

    public class ProjectFile
    {
        public int id { get; set; }
        public string path { get; set; }
        public string url { get; set; }
        public string name { get; set; }
    }

    public class SelectedFile
    {
        public string filename { get; set; }
        /// <summary>
        /// Holds only the Stream reference. SelectedFile has no Dispose, so whoever opened the
        /// stream must close it.
        /// </summary>
        public Stream file { get; set; }
    }



    public class ProjectCategory
    {
        public int id { get; set; }
        public string name { get; set; }

        /// <summary>
        /// Returns name, so string conversion shows the category name; the result is null when name
        /// is unset.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    public class Material
    {
        public int id { get; set; }
        public string name { get; set; }

        public override string ToString()
        {
            // Like ProjectCategory, this returns name, or null when it is unset.
            return name;
        }
    }
}
