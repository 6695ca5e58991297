// Stand-in for the web portal (sign-in and marketplace server) that TeldeNia's PortalApi and
// ProjectDownloadService call, plus the bank-name lookup of BrasilApi. It serves HTTP on loopback,
// keeps its state in memory (Store.cs) and computes every answer from that state.
// Start: mono PortalStub.exe [--prefix http://127.0.0.1:5080/] [--data <folder for uploads>]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PortalStub
{
    public static class Program
    {
        static Store store;

        /// <summary>
        /// Only these fourteen bank codes are known, so GET /api/banks/v1/{id} answers 404 for any
        /// other code, unlike BrasilAPI, which answers for every bank in the Brazilian registry.
        /// </summary>
        static readonly Dictionary<int, string> Banks = new Dictionary<int, string>
        {
            { 1, "Banco do Brasil S.A." }, { 33, "Banco Santander (Brasil) S.A." }, { 41, "Banco do Estado do Rio Grande do Sul S.A." },
            { 77, "Banco Inter S.A." }, { 104, "Caixa Econômica Federal" }, { 212, "Banco Original S.A." },
            { 237, "Banco Bradesco S.A." }, { 260, "Nu Pagamentos S.A." }, { 290, "PagSeguro Internet S.A." },
            { 336, "Banco C6 S.A." }, { 341, "Itaú Unibanco S.A." }, { 422, "Banco Safra S.A." },
            { 748, "Banco Cooperativo Sicredi S.A." }, { 756, "Banco Cooperativo do Brasil S.A. (Sicoob)" }
        };

        static readonly string[] UserTypes = { "Admin", "Designer", "Cutter" };

        public static void Main(string[] args)
        {
            string prefix = "http://127.0.0.1:5080/", dataDir = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--prefix") prefix = args[i + 1].EndsWith("/") ? args[i + 1] : args[i + 1] + "/";
                else if (args[i] == "--data") dataDir = args[i + 1];
            }
            store = new Store(prefix, dataDir);

            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Portal stand-in listening on " + prefix);

            while (true)
            {
                HttpListenerContext c = listener.GetContext();
                try
                {
                    Handle(c);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    try { Reply(c, 500, new { error = "Erro interno do servidor" }); } catch { }
                }
            }
        }

        class HttpFail : Exception
        {
            public int status;
            public object body;
        }

        /// <summary>Ends the current request with this status and body.</summary>
        static Exception Fail(int status, object body) { return new HttpFail { status = status, body = body }; }

        static Exception Errors(List<string> errors)
        {
            return Fail(400, new { error = string.Join(".\n\n", errors), errorsArray = errors });
        }

        static void Handle(HttpListenerContext c)
        {
            HttpListenerRequest req = c.Request;
            string[] seg = req.Url.AbsolutePath.Trim('/').Split('/');
            // The route key turns numeric segments into {id}, e.g. "GET /projects/{id}/file".
            int id = 0;
            string route = req.HttpMethod + " /" + string.Join("/", seg.Select(s => int.TryParse(s, out int n) ? "{id}" : s));
            foreach (string s in seg) if (int.TryParse(s, out int n)) id = n;
            Console.WriteLine(route.Replace("{id}", id.ToString()));

            byte[] body;
            using (var ms = new MemoryStream()) { req.InputStream.CopyTo(ms); body = ms.ToArray(); }

            try
            {
                object result = Route(req, route, id, seg, body, c);
                if (result != null) Reply(c, 200, result);
            }
            catch (HttpFail r)
            {
                Reply(c, r.status, r.body);
            }
        }

        static object Route(HttpListenerRequest req, string route, int id, string[] seg, byte[] body, HttpListenerContext c)
        {
            // Routes without a token.
            switch (route)
            {
                case "POST /auth": return Auth(Json(body));
                case "GET /pay": return PayPage(c, req);
                case "POST /_stub/balance": return TestBalance(Json(body));
                case "POST /_stub/premium": return TestPremium(Json(body));
                case "GET /api/banks/v1/{id}":
                    if (!Banks.ContainsKey(id)) throw Fail(404, new { message = "Código bancário não encontrado" });
                    return new { code = id, name = Banks[id] };
            }
            if (req.HttpMethod == "GET" && seg.Length == 2 && seg[0] == "files") return ServeBlob(c, seg[1]);

            User me = Caller(req);
            if (me == null) throw Fail(401, new { error = "Não autorizado. Faça login novamente." });
            if (seg[0] == "admin" && me.type != "Admin") throw Fail(403, new { error = "Permissão insuficiente!" });

            switch (route)
            {
                case "GET /user": return store.UserJson(me);
                case "PUT /user": return UpdateUser(me, Json(body), false);
                case "POST /images": return UploadUserImage(me, req, body);

                case "GET /admin/users": return store.Users.Select(u => store.UserJson(u));
                case "POST /admin/users": return CreateUser(Json(body));
                case "PUT /admin/user/{id}": return UpdateUser(Find(store.Users, u => u.id == id, "Usuário não encontrado"), Json(body), true);
                case "DELETE /admin/user/{id}": return DeleteUser(me, Find(store.Users, u => u.id == id, "Usuário não encontrado"));

                case "GET /project_categories": return store.Categories;
                case "POST /admin/project_categories": return SaveNamed(store.Categories, null, Json(body), "categoria");
                case "PUT /admin/project_category/{id}": return SaveNamed(store.Categories, Find(store.Categories, x => x.id == id, "Categoria não encontrada"), Json(body), "categoria");
                case "DELETE /admin/project_category/{id}": store.Categories.Remove(Find(store.Categories, x => x.id == id, "Categoria não encontrada")); return new { };
                case "GET /materials": return store.Materials;
                case "POST /admin/materials": return SaveNamed(store.Materials, null, Json(body), "material");
                case "PUT /admin/material/{id}": return SaveNamed(store.Materials, Find(store.Materials, x => x.id == id, "Material não encontrado"), Json(body), "material");
                case "DELETE /admin/material/{id}": store.Materials.Remove(Find(store.Materials, x => x.id == id, "Material não encontrado")); return new { };

                case "GET /admin/configs": return store.Configs;
                case "PUT /admin/configs/{id}": return UpdateConfig(Find(store.Configs, x => x.id == id, "Configuração não encontrada"), Json(body));

                case "GET /projects": return store.Projects.Select(p => store.ProjectJson(p, me));
                case "GET /admin/projects": return store.Projects.Select(p => store.ProjectJson(p, me));
                case "GET /designer_projects": return store.Projects.Where(p => p.ownerId == me.id).Select(p => store.ProjectJson(p, me));
                case "GET /cutter_projects": return store.Projects.Where(p => store.Bought(me, p)).Select(p => store.ProjectJson(p, me));
                case "GET /projects/{id}": return store.ProjectJson(FindProject(id), me);
                case "POST /projects": return CreateProject(me, Json(body));
                case "PUT /project/{id}": return UpdateProject(me, FindProject(id), Json(body), false);
                case "PUT /admin/project/{id}": return UpdateProject(me, FindProject(id), Json(body), true);
                case "DELETE /admin/project/{id}": return DeleteProject(FindProject(id));
                case "POST /project_files/{id}": return UploadProjectFile(me, FindProject(id), req, body);
                case "POST /project_images/{id}": return UploadProjectImages(me, FindProject(id), req, body);
                case "DELETE /project_image/{id}": return DeleteProjectImage(me, id);
                case "GET /projects/{id}/file": return ServeProjectFile(c, me, FindProject(id));

                case "POST /buy_project/{id}": return Buy(me, FindProject(id));
                case "GET /user_balance": return new { balance = Store.Money(me.balance), transactions = me.transactions };
                case "POST /request_deposit": return RequestDeposit(Json(body));
                case "POST /request_plan":
                    return new { paymentLink = store.BaseUrl + "/pay?tipo=plano&valor=" + store.ConfigNumber("valor_plano_premium").ToString("0.00", CultureInfo.InvariantCulture) };
            }
            throw Fail(404, new { error = "Rota não encontrada" });
        }

        // ---------------------------------------------------------------- users

        static object Auth(JObject j)
        {
            string email = (string)j["email"], password = (string)j["password"];
            if (string.IsNullOrWhiteSpace(email) || string.IsNullOrEmpty(password))
                throw Fail(400, new { error = "Informe o e-mail e a senha" });
            User u = store.Users.FirstOrDefault(x => string.Equals(x.email, email.Trim(), StringComparison.OrdinalIgnoreCase));
            if (u == null || u.password != password) throw Fail(401, new { error = "E-mail ou senha incorretos" });

            string token = Guid.NewGuid().ToString("N");
            store.Tokens[token] = u.id;
            return new { u.id, token, userType = u.type };
        }

        static User Caller(HttpListenerRequest req)
        {
            string h = req.Headers["Authorization"];
            if (h == null || !h.StartsWith("Bearer ")) return null;
            int userId;
            if (!store.Tokens.TryGetValue(h.Substring(7).Trim(), out userId)) return null;
            return store.Users.FirstOrDefault(u => u.id == userId);
        }

        static List<string> CheckNameAndEmail(string name, string email, User self)
        {
            var errors = new List<string>();
            if (string.IsNullOrWhiteSpace(name)) errors.Add("O nome é obrigatório");
            if (string.IsNullOrWhiteSpace(email) || !Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$")) errors.Add("E-mail inválido");
            else if (store.Users.Any(u => u != self && string.Equals(u.email, email, StringComparison.OrdinalIgnoreCase))) errors.Add("Este e-mail já está em uso");
            return errors;
        }

        static List<string> CheckPassword(JObject j, bool required)
        {
            var errors = new List<string>();
            string password = (string)j["password"], confirm = (string)j["confirmPassword"];
            if (required && string.IsNullOrEmpty(password)) errors.Add("A senha é obrigatória");
            if (!string.IsNullOrEmpty(password) && confirm != null && confirm != password) errors.Add("As senhas não conferem");
            return errors;
        }

        /// <summary>PUT /user changes the profile fields; the admin route also the type, flags and password.</summary>
        static object UpdateUser(User u, JObject j, bool byAdmin)
        {
            string name = (string)j["name"] ?? u.name, email = (string)j["email"] ?? u.email;
            List<string> errors = CheckNameAndEmail(name, email, u);
            if (byAdmin)
            {
                errors.AddRange(CheckPassword(j, false));
                if (j["type"] != null && !UserTypes.Contains((string)j["type"])) errors.Add("Tipo de usuário inválido");
            }
            if (errors.Count > 0) throw Errors(errors);

            u.name = name.Trim();
            u.email = email.Trim();
            u.recipientName = (string)j["recipientName"] ?? u.recipientName;
            u.accountType = (string)j["accountType"] ?? u.accountType;
            u.agency = (string)j["agency"] ?? u.agency;
            u.account = (string)j["account"] ?? u.account;
            u.operation = (string)j["operation"] ?? u.operation;
            u.cpf = (string)j["cpf"] ?? u.cpf;
            u.description = (string)j["description"] ?? u.description;
            if (j["bankCode"] != null) u.bankCode = (int)j["bankCode"];
            if (j["birthDate"] != null) u.birthDate = (DateTime?)j["birthDate"];
            if (byAdmin)
            {
                u.type = (string)j["type"] ?? u.type;
                if (j["verified"] != null) u.verified = (bool)j["verified"];
                if (j["designerPremium"] != null) u.designerPremium = (bool)j["designerPremium"];
                if (!string.IsNullOrEmpty((string)j["password"])) u.password = (string)j["password"];
            }
            return new { };
        }

        static object CreateUser(JObject j)
        {
            string name = (string)j["name"], email = (string)j["email"], type = (string)j["type"];
            List<string> errors = CheckNameAndEmail(name, email, null);
            errors.AddRange(CheckPassword(j, true));
            if (!UserTypes.Contains(type)) errors.Add("Tipo de usuário inválido (Admin, Designer ou Cutter)");
            if (errors.Count > 0) throw Errors(errors);

            var u = new User { id = store.NewId(), password = (string)j["password"], type = type };
            store.Users.Add(u);
            UpdateUser(u, j, true);
            return new { u.id };
        }

        static object DeleteUser(User me, User u)
        {
            if (u == me) throw Fail(400, new { error = "Você não pode excluir o próprio usuário" });
            foreach (Project p in store.Projects.Where(p => p.ownerId == u.id).ToList()) DeleteProject(p);
            store.Users.Remove(u);
            foreach (string t in store.Tokens.Where(t => t.Value == u.id).Select(t => t.Key).ToList()) store.Tokens.Remove(t);
            return new { };
        }

        static object UploadUserImage(User me, HttpListenerRequest req, byte[] body)
        {
            Part image = Multipart.Parse(req.ContentType, body).FirstOrDefault(p => p.name == "image" && p.fileName != null);
            if (image == null || image.data.Length == 0) throw Fail(400, new { error = "Nenhuma imagem enviada" });
            store.DeleteFile(me.imageUrl);
            me.imageUrl = store.NewFile(FileName(image.fileName), image.data).url;
            return new { url = me.imageUrl };
        }

        // ---------------------------------------------------------------- categories, materials, configs

        static object SaveNamed(List<Named> list, Named item, JObject j, string kind)
        {
            string name = ((string)j["name"] ?? "").Trim();
            if (name == "") throw Errors(new List<string> { "O nome é obrigatório" });
            if (list.Any(x => x != item && string.Equals(x.name, name, StringComparison.OrdinalIgnoreCase)))
                throw Errors(new List<string> { "Já existe " + (kind == "categoria" ? "uma categoria" : "um material") + " com este nome" });
            if (item == null) list.Add(item = new Named { id = store.NewId() });
            item.name = name;
            return new { item.id };
        }

        static object UpdateConfig(Config config, JObject j)
        {
            string value = ((string)j["value"] ?? "").Trim();
            if (value == "") throw Errors(new List<string> { "O valor é obrigatório" });
            config.value = value;
            return new { };
        }

        // ---------------------------------------------------------------- projects

        static Project FindProject(int id) { return Find(store.Projects, p => p.id == id, "Projeto não encontrado"); }

        static T Find<T>(List<T> list, Func<T, bool> match, string notFound)
        {
            T found = list.FirstOrDefault(match);
            if (found == null) throw Fail(404, new { error = notFound });
            return found;
        }

        static void MustOwn(User me, Project p)
        {
            if (me.type != "Admin" && p.ownerId != me.id) throw Fail(403, new { error = "Permissão insuficiente!" });
        }

        /// <summary>Validates and applies the fields the designer sends; the admin route also
        /// takes situation and premium.</summary>
        static void ApplyProject(Project p, JObject j, bool byAdmin)
        {
            var errors = new List<string>();
            string name = ((string)j["name"] ?? "").Trim();
            string shortDescription = ((string)j["shortDescription"] ?? "").Trim();
            string longDescription = ((string)j["longDescription"] ?? "").Trim();
            decimal price = j["price"] != null ? Math.Round((decimal)(float)j["price"], 2) : 0m;
            var categoryIds = (j["categories"] as JArray ?? new JArray()).Select(x => (int)x["id"]).Where(i => store.Categories.Any(x => x.id == i)).Distinct().ToList();
            var materialIds = (j["materials"] as JArray ?? new JArray()).Select(x => (int)x["id"]).Where(i => store.Materials.Any(x => x.id == i)).Distinct().ToList();

            if (name == "") errors.Add("O nome do projeto é obrigatório");
            if (shortDescription == "") errors.Add("A descrição curta é obrigatória");
            if (longDescription == "") errors.Add("A descrição longa é obrigatória");
            if (price <= 0) errors.Add("O preço deve ser maior que zero");
            if (categoryIds.Count == 0) errors.Add("Selecione pelo menos uma categoria");
            if (materialIds.Count == 0) errors.Add("Selecione pelo menos um material");
            if (errors.Count > 0) throw Errors(errors);

            if (p.price != 0 && p.price != price) p.previousPrice = Store.Money(p.price);
            p.name = name;
            p.shortDescription = shortDescription;
            p.longDescription = longDescription;
            p.price = price;
            p.categoryIds = categoryIds;
            p.materialIds = materialIds;
            if (byAdmin)
            {
                if (!string.IsNullOrWhiteSpace((string)j["situation"])) p.situation = (string)j["situation"];
                if (j["premium"] != null) p.premium = (bool)j["premium"];
            }
        }

        static object CreateProject(User me, JObject j)
        {
            if (me.type == "Cutter") throw Fail(403, new { error = "Apenas designers podem criar projetos" });
            var p = new Project { id = store.NewId(), ownerId = me.id, situation = "Ativo", createdAt = DateTime.Now };
            ApplyProject(p, j, false);
            store.Projects.Add(p);
            return new { p.id };
        }

        static object UpdateProject(User me, Project p, JObject j, bool byAdmin)
        {
            MustOwn(me, p);
            ApplyProject(p, j, byAdmin);
            return new { };
        }

        static object DeleteProject(Project p)
        {
            store.Projects.Remove(p);
            store.Purchases.RemoveWhere(x => x.EndsWith(":" + p.id));
            foreach (Image i in p.images) store.DeleteFile(i.url);
            store.DeleteFile(p.file?.url);
            return new { };
        }

        static object UploadProjectFile(User me, Project p, HttpListenerRequest req, byte[] body)
        {
            MustOwn(me, p);
            Part part = Multipart.Parse(req.ContentType, body).FirstOrDefault(x => x.name == "projectFile" && x.fileName != null);
            if (part == null || part.data.Length == 0) throw Fail(400, new { error = "Nenhum arquivo enviado" });
            store.DeleteFile(p.file?.url);
            p.file = store.NewFile(FileName(part.fileName), part.data);
            return new { p.file.url };
        }

        static object UploadProjectImages(User me, Project p, HttpListenerRequest req, byte[] body)
        {
            MustOwn(me, p);
            List<Part> parts = Multipart.Parse(req.ContentType, body).Where(x => x.name == "image" && x.fileName != null && x.data.Length > 0).ToList();
            if (parts.Count == 0) throw Fail(400, new { error = "Nenhuma imagem enviada" });
            string url = null;
            foreach (Part part in parts)
            {
                ProjectFile f = store.NewFile(FileName(part.fileName), part.data);
                p.images.Add(new Image { id = f.id, path = f.path, url = f.url });
                url = f.url;
            }
            return new { url };
        }

        static object DeleteProjectImage(User me, int imageId)
        {
            Project p = store.Projects.FirstOrDefault(x => x.images.Any(i => i.id == imageId));
            if (p == null) throw Fail(404, new { error = "Imagem não encontrada" });
            MustOwn(me, p);
            Image image = p.images.First(i => i.id == imageId);
            p.images.Remove(image);
            store.DeleteFile(image.url);
            return new { };
        }

        // ---------------------------------------------------------------- purchases and billing

        static object Buy(User me, Project p)
        {
            if (p.ownerId == me.id) throw Fail(400, new { error = "Você não pode comprar o próprio projeto" });
            if (store.Bought(me, p)) throw Fail(400, new { error = "Você já comprou este projeto" });
            if (p.premium && !me.plan) throw Fail(403, new { error = "Este projeto é exclusivo para assinantes premium" });
            if (me.balance < p.price) throw Fail(400, new { error = "Saldo insuficiente!" });

            store.AddTransaction(me, "Compra do projeto " + p.name, -p.price);
            User owner = store.Users.FirstOrDefault(u => u.id == p.ownerId);
            if (owner != null)
                store.AddTransaction(owner, "Venda do projeto " + p.name, Math.Round(p.price * (100 - store.ConfigNumber("taxa_plataforma_percentual")) / 100, 2));
            store.Purchases.Add(me.id + ":" + p.id);
            return new { };
        }

        static object RequestDeposit(JObject j)
        {
            decimal amount;
            if (!decimal.TryParse(((string)j["amount"] ?? "").Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out amount) || amount <= 0)
                throw Fail(400, new { error = "Valor inválido" });
            return new { paymentLink = store.BaseUrl + "/pay?tipo=deposito&valor=" + amount.ToString("0.00", CultureInfo.InvariantCulture) };
        }

        /// <summary>The payment page the links lead to. Nothing is ever paid or credited here.</summary>
        static object PayPage(HttpListenerContext c, HttpListenerRequest req)
        {
            decimal amount;
            decimal.TryParse(req.QueryString["valor"], NumberStyles.Number, CultureInfo.InvariantCulture, out amount);
            string what = req.QueryString["tipo"] == "plano" ? "Assinatura premium (mensal)" : "Depósito na carteira";
            string html = "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Pagamento</title></head><body>" +
                "<h1>" + WebUtility.HtmlEncode(what) + ": " + Store.Money(amount) + "</h1>" +
                "<p>Este é o substituto local do portal. Nenhum pagamento é processado aqui e nenhum valor é creditado.</p></body></html>";
            Send(c, 200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(html), null);
            return null;
        }

        // Test-only routes: the program never calls them. They are the only way to give a user a
        // balance or a premium plan.
        static object TestBalance(JObject j)
        {
            User u = Find(store.Users, x => string.Equals(x.email, (string)j["email"], StringComparison.OrdinalIgnoreCase), "Usuário não encontrado");
            if (j["amount"] == null) throw Fail(400, new { error = "Informe amount" });
            decimal amount = (decimal)j["amount"];
            store.AddTransaction(u, "Ajuste de saldo (teste)", amount - u.balance);
            return new { balance = Store.Money(u.balance) };
        }

        static object TestPremium(JObject j)
        {
            User u = Find(store.Users, x => string.Equals(x.email, (string)j["email"], StringComparison.OrdinalIgnoreCase), "Usuário não encontrado");
            u.plan = j["premium"] == null || (bool)j["premium"];
            return new { premium = u.plan };
        }

        // ---------------------------------------------------------------- files

        static object ServeProjectFile(HttpListenerContext c, User me, Project p)
        {
            if (!store.MayHaveFile(me, p)) throw Fail(403, new { error = "Projeto não adquirido" });
            if (p.file == null) throw Fail(404, new { error = "O projeto não tem arquivo" });
            return ServeBlob(c, p.file.url.Substring(p.file.url.LastIndexOf('/') + 1));
        }

        static object ServeBlob(HttpListenerContext c, string key)
        {
            Blob blob;
            if (!store.Blobs.TryGetValue(key, out blob)) throw Fail(404, new { error = "Arquivo não encontrado" });
            string ext = Path.GetExtension(key).ToLowerInvariant();
            string type = ext == ".png" ? "image/png" : ext == ".jpg" || ext == ".jpeg" ? "image/jpeg" : ext == ".webp" ? "image/webp"
                : ext == ".svg" ? "image/svg+xml" : "application/octet-stream";
            Send(c, 200, type, store.ReadFile(blob), blob.name);
            return null;
        }

        /// <summary>The client sends the full local path (Windows or not) as the file name.</summary>
        static string FileName(string path) { return Path.GetFileName(path.Replace('\\', '/')); }

        // ---------------------------------------------------------------- plumbing

        static JObject Json(byte[] body)
        {
            try
            {
                return body.Length == 0 ? new JObject() : JObject.Parse(Encoding.UTF8.GetString(body));
            }
            catch (JsonException)
            {
                throw Fail(400, new { error = "JSON inválido" });
            }
        }

        static void Reply(HttpListenerContext c, int status, object body)
        {
            Send(c, status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body)), null);
        }

        static void Send(HttpListenerContext c, int status, string contentType, byte[] data, string fileName)
        {
            c.Response.StatusCode = status;
            c.Response.ContentType = contentType;
            if (fileName != null) c.Response.AddHeader("Content-Disposition", "attachment; filename*=UTF-8''" + Uri.EscapeDataString(fileName));
            c.Response.ContentLength64 = data.Length;
            c.Response.OutputStream.Write(data, 0, data.Length);
            c.Response.OutputStream.Close();
        }
    }
}
