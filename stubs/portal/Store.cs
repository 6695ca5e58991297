// Stand-in for the web portal (sign-in and marketplace server) that TeldeNia's PortalApi calls.
// This file holds the portal's state in memory: users, tokens, projects, purchases and uploads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace PortalStub
{
    public class User
    {
        public int id;
        public string email, password, name, type;
        public bool verified, designerPremium;
        /// <summary>Premium plan of a cutter. Only the test route /_stub/premium sets it.</summary>
        public bool plan;
        public string recipientName, accountType, agency, account, cpf, description, operation, imageUrl;
        public int bankCode;
        public DateTime? birthDate;
        public decimal balance;
        public List<Transaction> transactions = new List<Transaction>();
    }

    public class Transaction
    {
        public string description, date, formattedAmount;
        public float amount;
    }

    public class Named
    {
        public int id;
        public string name;
    }

    public class Config
    {
        public int id;
        public string name, value;
    }

    public class Image
    {
        public int id;
        public string path, url;
    }

    public class ProjectFile
    {
        public int id;
        public string path, url, name;
    }

    public class Project
    {
        public int id, ownerId;
        public string name, shortDescription, longDescription, previousPrice, situation;
        public decimal price;
        public bool premium;
        public DateTime createdAt;
        public List<Image> images = new List<Image>();
        public List<int> categoryIds = new List<int>(), materialIds = new List<int>();
        public ProjectFile file;
    }

    /// <summary>An uploaded file: its bytes in memory, or its path in the data folder.</summary>
    public class Blob
    {
        public string name;
        public byte[] data;
        public string diskPath;
    }

    public class Store
    {
        public string BaseUrl;
        public string DataDir;
        public List<User> Users = new List<User>();
        public Dictionary<string, int> Tokens = new Dictionary<string, int>();
        public List<Named> Categories = new List<Named>();
        public List<Named> Materials = new List<Named>();
        public List<Config> Configs = new List<Config>();
        public List<Project> Projects = new List<Project>();
        public HashSet<string> Purchases = new HashSet<string>();
        public Dictionary<string, Blob> Blobs = new Dictionary<string, Blob>();
        int nextId = 1;

        public int NewId() { return nextId++; }

        public Store(string baseUrl, string dataDir)
        {
            BaseUrl = baseUrl.TrimEnd('/');
            DataDir = dataDir;
            if (DataDir != null) Directory.CreateDirectory(DataDir);

            // The admin e-mail is the one frmConfigPass logs in with.
            AddUser("dev@example.com", "admin123", "Administrador", "Admin");
            User designer = AddUser("designer@example.com", "designer123", "Designer Exemplo", "Designer");
            AddUser("cutter@example.com", "cutter123", "Cortador Exemplo", "Cutter");

            foreach (string n in new[] { "Decoração", "Brinquedos", "Utilidades", "Luminárias" })
                Categories.Add(new Named { id = NewId(), name = n });
            foreach (string n in new[] { "MDF 3mm", "Acrílico 3mm", "Papelão", "Couro" })
                Materials.Add(new Named { id = NewId(), name = n });
            Configs.Add(new Config { id = NewId(), name = "taxa_plataforma_percentual", value = "20" });
            Configs.Add(new Config { id = NewId(), name = "valor_plano_premium", value = "20,00" });

            AddProject(designer, "Porta-retrato", 10m, false, "<rect x=\"10\" y=\"10\" width=\"80\" height=\"60\" fill=\"none\" stroke=\"red\"/>");
            AddProject(designer, "Luminária Lua", 25m, true, "<circle cx=\"50\" cy=\"50\" r=\"40\" fill=\"none\" stroke=\"red\"/>");
        }

        User AddUser(string email, string password, string name, string type)
        {
            var u = new User { id = NewId(), email = email, password = password, name = name, type = type, verified = true };
            Users.Add(u);
            return u;
        }

        void AddProject(User owner, string name, decimal price, bool premium, string svgBody)
        {
            var p = new Project
            {
                id = NewId(), ownerId = owner.id, name = name, price = price, premium = premium,
                shortDescription = "Projeto de exemplo: " + name, longDescription = "Projeto de exemplo para corte a laser: " + name + ".",
                situation = "Ativo", createdAt = DateTime.Now,
                categoryIds = { Categories[0].id }, materialIds = { Materials[0].id }
            };
            string svg = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"100mm\" height=\"100mm\" viewBox=\"0 0 100 100\">" + svgBody + "</svg>";
            p.file = NewFile(name.Replace(' ', '_') + ".svg", Encoding.UTF8.GetBytes(svg));
            Projects.Add(p);
        }

        /// <summary>Stores an upload under a random key and returns it as a project file.</summary>
        public ProjectFile NewFile(string fileName, byte[] data)
        {
            string key = Guid.NewGuid().ToString("N") + Path.GetExtension(fileName);
            var blob = new Blob { name = fileName };
            if (DataDir != null)
            {
                blob.diskPath = Path.Combine(DataDir, key);
                File.WriteAllBytes(blob.diskPath, data);
            }
            else
            {
                blob.data = data;
            }
            Blobs[key] = blob;
            return new ProjectFile { id = NewId(), path = fileName, name = fileName, url = BaseUrl + "/files/" + key };
        }

        public void DeleteFile(string url)
        {
            if (url == null) return;
            string key = url.Substring(url.LastIndexOf('/') + 1);
            Blob blob;
            if (Blobs.TryGetValue(key, out blob) && blob.diskPath != null) File.Delete(blob.diskPath);
            Blobs.Remove(key);
        }

        public byte[] ReadFile(Blob blob)
        {
            return blob.diskPath != null ? File.ReadAllBytes(blob.diskPath) : blob.data;
        }

        public bool Bought(User u, Project p) { return Purchases.Contains(u.id + ":" + p.id); }

        /// <summary>Owner, buyer or admin may have the project's file.</summary>
        public bool MayHaveFile(User u, Project p) { return u.type == "Admin" || p.ownerId == u.id || Bought(u, p); }

        public decimal ConfigNumber(string name)
        {
            Config c = Configs.FirstOrDefault(x => x.name == name);
            decimal v;
            return c != null && decimal.TryParse(c.value.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out v) ? v : 0m;
        }

        public void AddTransaction(User u, string description, decimal amount)
        {
            u.balance += amount;
            u.transactions.Add(new Transaction
            {
                description = description,
                date = DateTime.Now.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture),
                formattedAmount = (amount < 0 ? "-" : "") + Money(Math.Abs(amount)),
                amount = (float)amount
            });
        }

        /// <summary>Brazilian money text, e.g. 1234.5 -> "R$ 1.234,50".</summary>
        public static string Money(decimal v)
        {
            string s = v.ToString("#,0.00", CultureInfo.InvariantCulture);
            return "R$ " + s.Replace(',', '_').Replace('.', ',').Replace('_', '.');
        }

        public object UserJson(User u)
        {
            return new
            {
                u.id, u.email, u.name, u.verified, u.recipientName, u.accountType, u.bankCode, u.agency, u.account,
                u.cpf, u.birthDate, u.description, u.operation, u.type, u.imageUrl, balance = Money(u.balance), u.designerPremium
            };
        }

        /// <summary>The project as the caller sees it: bought is per caller, and the file only for
        /// its owner, a buyer or an admin.</summary>
        public object ProjectJson(Project p, User caller)
        {
            User owner = Users.FirstOrDefault(x => x.id == p.ownerId);
            return new
            {
                p.id, p.shortDescription, p.longDescription, formattedPrice = Money(p.price), p.createdAt, p.images,
                categories = Categories.Where(c => p.categoryIds.Contains(c.id)),
                materials = Materials.Where(m => p.materialIds.Contains(m.id)),
                p.name, p.situation,
                designerUser = owner == null ? null : new { owner.id, owner.name, owner.imageUrl, owner.description, owner.type },
                projectFile = MayHaveFile(caller, p) ? p.file : null,
                bought = Bought(caller, p),
                price = (float)p.price, p.previousPrice, p.premium
            };
        }
    }
}
