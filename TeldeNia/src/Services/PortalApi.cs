/*
 * Wraps the portal's REST API as static calls that the forms await: each public method sends one
 * request through GetRequest, PostRequest, PutRequest, DeleteRequest or a multipart upload. It
 * then parses the JSON body with Newtonsoft.Json and returns a DTO. Every call shares one
 * HttpClient and the bearer token in userToken, which is null until a login method hands a token
 * to OnLoggedInUser; that method also loads the public user field and sets Program.IsAdmin. HTTP
 * status codes are never read, so only the body decides what the caller sees. Most methods catch
 * every exception and return a fixed Portuguese error text, an empty list, an empty object or an
 * empty string, so callers check fields rather than catch exceptions.
 */
using TeldeNia.Dtos;
using static TeldeNia.Dtos.Users;
using TeldeNia.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace TeldeNia.Services
{
    public static class PortalApi
    {
        /// <summary>
        /// One client for the whole process. POST, PUT, DELETE and upload calls rewrite its
        /// DefaultRequestHeaders each time, while GetRequest puts the header on its own request
        /// message and leaves the defaults alone.
        /// </summary>
        private static readonly HttpClient HttpClient;
        /// <summary>
        /// Read once from the PortalUrl setting. GetRequest prepends it to the path by string
        /// concatenation; the other verbs pass the path to the client, which resolves it against
        /// BaseAddress.
        /// </summary>
        private static readonly string BASE_URL;
        /// <summary>
        /// Bearer token of the last login that reached OnLoggedInUser; this class never clears it.
        /// </summary>
        private static string userToken;
        /// <summary>
        /// Profile loaded after login. UpdateProject reads its type to choose the admin route. It
        /// stays null until a login gets as far as OnLoggedInUser.
        /// </summary>
        public static User user = null;

        static PortalApi()
        {
            BASE_URL = Properties.Settings.Default.PortalUrl;
            // The static constructor runs on first use of the class; if PortalUrl is not an
            // absolute URI the Uri constructor throws, the type fails to initialize and every
            // later call into the class fails as well.
            HttpClient = new HttpClient { BaseAddress = new Uri(BASE_URL) };
        }

        /// <summary>
        /// Logs in with no check of the user type, so any account the portal accepts becomes the
        /// session. A failure in the request, the parse or the profile load comes back as the
        /// generic error.
        /// </summary>
        public static async Task<UserLoginResponse> LoginCutter(string email, string password)
        {
            try
            {
                string response = await PostRequest("/auth", new User { email = email, password = password });
                UserLoginResponse userLoginResponse = JsonConvert.DeserializeObject<UserLoginResponse>(response);

                await OnLoggedInUser(userLoginResponse.token);

                return userLoginResponse;
            }
            catch
            {
                return new UserLoginResponse { error = "Ocorreu um erro!" };
            }
        }

        public static async Task<UserLoginResponse> LoginDesigner(string email, string password)
        {
            try
            {
                string response = await PostRequest("/auth", new User { email = email, password = password });
                UserLoginResponse userLoginResponse = JsonConvert.DeserializeObject<UserLoginResponse>(response);

                // Only "Cutter" is refused, so "Admin" and any other type pass as designers. The
                // refusal returns before OnLoggedInUser, so the earlier token and user stay as
                // they were.
                if (userLoginResponse.userType == "Cutter")
                {
                    return new UserLoginResponse { error = "Este usuário não é um designer!" };
                }

                await OnLoggedInUser(userLoginResponse.token);

                return userLoginResponse;
            }
            catch
            {
                return new UserLoginResponse { error = "Ocorreu um erro!" };
            }
        }

        public static async Task<UserLoginResponse> LoginAdmin(string email, string password)
        {
            try
            {
                string response = await PostRequest("/auth", new User { email = email, password = password });
                UserLoginResponse userLoginResponse = JsonConvert.DeserializeObject<UserLoginResponse>(response);

                // Requires the exact string "Admin" in the login reply; a refused login also
                // returns before the session state is touched.
                if (userLoginResponse.userType != "Admin")
                {
                    return new UserLoginResponse { error = "Permissão insuficiente!" };
                }

                await OnLoggedInUser(userLoginResponse.token);

                return userLoginResponse;
            }
            catch
            {
                return new UserLoginResponse { error = "Ocorreu um erro!" };
            }
        }

        /// <summary>
        /// Sends the given User to the caller's own /user route. The local user field is not
        /// refreshed from the reply.
        /// </summary>
        public static async Task<DefaultResponse> UpdateUser(User mUser)
        {
            try
            {
                string response = await PutRequest("/user", mUser);
                DefaultResponse userResponse = JsonConvert.DeserializeObject<DefaultResponse>(response);

                return userResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Ocorreu um erro!" };
            }
        }

        /// <summary>
        /// Fetches the profile for the current token without storing it; on any failure it returns
        /// a new, empty User rather than null.
        /// </summary>
        public static async Task<User> GetUser()
        {
            try
            {
                string response = await GetRequest("/user");
                User user = JsonConvert.DeserializeObject<User>(response);

                return user;
            }
            catch
            {
                return new User();
            }
        }

        /// <summary>
        /// This method has no catch, so network and JSON errors reach the caller as exceptions.
        /// </summary>
        public static async Task<List<User>> GetAllUsers()
        {
            string response = await GetRequest("/admin/users");
            List<User> users = JsonConvert.DeserializeObject<List<User>>(response);
            return users;
        }

        /// <summary>
        /// Shared reply shape of the three upload calls; error comes either from the server's JSON
        /// or from their catch blocks.
        /// </summary>
        public class UploadFileResponse
        {
            public string error { get; set; }
            public string url { get; set; }
        }

        /// <summary>
        /// Builds a multipart body with one part named "image" that holds the stream's bytes under
        /// fileName, and posts it directly instead of through PostRequest because the body is not
        /// JSON. Unlike PostRequest, it adds the Authorization header even when userToken is null.
        /// </summary>
        public static async Task<UploadFileResponse> UploadUserImage(System.IO.Stream imageStream, string fileName)
        {
            try
            {
                byte[] data = File.ConvertStreamToArrayByte(imageStream);
                MultipartFormDataContent form = new MultipartFormDataContent();
                form.Add(new ByteArrayContent(data, 0, data.Length), "image", fileName);

                HttpClient.DefaultRequestHeaders.Clear();
                HttpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + userToken);
                HttpResponseMessage httpResponse = await HttpClient.PostAsync("/images", form);

                var responseJson = await httpResponse.Content.ReadAsStringAsync();
                UploadFileResponse response = JsonConvert.DeserializeObject<UploadFileResponse>(responseJson);
                return response;
            }
            catch (Exception)
            {
                return new UploadFileResponse { error = "Ocorreu um erro ao enviar imagem" };
            }
        }

        /// <summary>
        /// Each image becomes its own part, all with the name "image", so the server gets them as
        /// repeated fields of one request; an empty list posts a form with no parts. Every stream
        /// is read fully into memory before the post.
        /// </summary>
        public static async Task<UploadFileResponse> UploadProjectImages(List<SelectedFile> images, int projectId)
        {
            try
            {
                MultipartFormDataContent form = new MultipartFormDataContent();
                foreach (SelectedFile image in images)
                {
                    byte[] data = File.ConvertStreamToArrayByte(image.file);
                    form.Add(new ByteArrayContent(data, 0, data.Length), "image", image.filename);
                }

                HttpClient.DefaultRequestHeaders.Clear();
                HttpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + userToken);
                HttpResponseMessage httpResponse = await HttpClient.PostAsync("/project_images/" + projectId, form);


                var responseJson = await httpResponse.Content.ReadAsStringAsync();
                UploadFileResponse response = JsonConvert.DeserializeObject<UploadFileResponse>(responseJson);
                return response;
            }
            catch
            {
                return new UploadFileResponse { error = "Ocorreu um erro ao enviar imagens" };
            }
        }

        /// <summary>
        /// Sends one DELETE per image, in list order, each awaited before the next. The empty catch
        /// ends the loop at the first failure and returns normally, so later images are not
        /// attempted and the caller is not told.
        /// </summary>
        public static async Task DeleteProjectImages(List<Dtos.Image> images)
        {
            try
            {
                foreach (Dtos.Image image in images)
                {
                    await DeleteRequest($"/project_image/{image.id}");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like UploadUserImage, but the single part is named "projectFile" and the post goes
        /// to the project's id.
        /// </summary>
        public static async Task<UploadFileResponse> UploadProjectFile(SelectedFile projectFile, int projectId)
        {
            try
            {
                byte[] data = File.ConvertStreamToArrayByte(projectFile.file);
                MultipartFormDataContent form = new MultipartFormDataContent();
                form.Add(new ByteArrayContent(data, 0, data.Length), "projectFile", projectFile.filename);

                HttpClient.DefaultRequestHeaders.Clear();
                HttpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + userToken);
                HttpResponseMessage httpResponse = await HttpClient.PostAsync("/project_files/" + projectId, form);

                var responseJson = await httpResponse.Content.ReadAsStringAsync();
                UploadFileResponse response = JsonConvert.DeserializeObject<UploadFileResponse>(responseJson);
                return response;
            }
            catch
            {
                return new UploadFileResponse { error = "Ocorreu um erro ao enviar arquivo" };
            }
        }

        /// <summary>
        /// Reply of both payment requests; only the link is read.
        /// </summary>
        public class RequestDepositResponse
        {
            public string paymentLink { get; set; }
        }

        /// <summary>
        /// For amount "25.00" the body text is { "amount": "25.00"}, handed to PostRequest like any
        /// other body. It returns an empty string on any failure, and null when the reply parses
        /// but has no paymentLink.
        /// </summary>
        public static async Task<string> GetPaymentLink(string amount)
        {
            try
            {
                string amountJson = "{ \"amount\": \"" + amount + "\"}";

                string response = await PostRequest("/request_deposit", amountJson);
                RequestDepositResponse requestDepositResponse = JsonConvert.DeserializeObject<RequestDepositResponse>(response);

                return requestDepositResponse.paymentLink;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Posts an empty object as the body; return values follow the same rules as
        /// GetPaymentLink.
        /// </summary>
        public static async Task<string> GetPlanLink()
        {
            try
            {
                string response = await PostRequest("/request_plan", new object());
                RequestDepositResponse requestDepositResponse = JsonConvert.DeserializeObject<RequestDepositResponse>(response);

                return requestDepositResponse.paymentLink;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public class UserWalletResponse
        {
            public string error { get; set; }
            public List<Transaction> transactions { get; set; }
            /// <summary>
            /// Kept as the string the server sends; no number parsing happens here.
            /// </summary>
            public string balance { get; set; }
        }

        public static async Task<UserWalletResponse> GetUserWallet()
        {
            try
            {
                // A failure yields a response whose error is set and whose transactions and
                // balance are null.
                string response = await GetRequest("/user_balance");
                UserWalletResponse userWalletResponse = JsonConvert.DeserializeObject<UserWalletResponse>(response);
                return userWalletResponse;
            }
            catch (Exception)
            {
                return new UserWalletResponse { error = "Ocorreu um erro" };
            }
        }

        /// <summary>
        /// On failure an empty list is returned, which callers can't tell apart from a portal with
        /// no categories.
        /// </summary>
        public static async Task<List<Dtos.ProjectCategory>> GetProjecCategories()
        {
            try
            {
                string response = await GetRequest("/project_categories");
                List<Dtos.ProjectCategory> projectCategories = JsonConvert.DeserializeObject<List<Dtos.ProjectCategory>>(response);
                return projectCategories;
            }
            catch
            {
                return new List<Dtos.ProjectCategory>();
            }
        }

        /// <summary>
        /// The admin methods that follow share one pattern: send, parse a DefaultResponse, or
        /// return the generic error. Whether the caller may use the route is decided by the server.
        /// </summary>
        public static async Task<DefaultResponse> CreateProjectCategory(Dtos.ProjectCategory projectCategory)
        {
            try
            {
                string response = await PostRequest("/admin/project_categories", projectCategory);
                DefaultResponse defaultResponse = JsonConvert.DeserializeObject<DefaultResponse>(response);

                return defaultResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Ocorreu um erro!" };
            }
        }

        public static async Task<DefaultResponse> UpdateProjectCategory(Dtos.ProjectCategory category)
        {
            try
            {
                // The id in the path is taken from the same object that is sent as the body.
                string response = await PutRequest($"/admin/project_category/{category.id}", category);
                DefaultResponse defaultResponse = JsonConvert.DeserializeObject<DefaultResponse>(response);

                return defaultResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Ocorreu um erro!" };
            }
        }

        public static async Task<DefaultResponse> DeleteProjectCategory(int categoryId)
        {
            try
            {
                string response = await DeleteRequest($"/admin/project_category/{categoryId}");
                DefaultResponse defaultResponse = JsonConvert.DeserializeObject<DefaultResponse>(response);

                return defaultResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Ocorreu um erro!" };
            }
        }

        public static async Task<List<Dtos.Material>> GetMaterials()
        {
            try
            {
                // Failures give an empty list, as for the categories.
                string response = await GetRequest("/materials");
                List<Dtos.Material> materials = JsonConvert.DeserializeObject<List<Dtos.Material>>(response);
                return materials;
            }
            catch
            {
                return new List<Dtos.Material>();
            }
        }

        public static async Task<DefaultResponse> CreateMaterial(Dtos.Material material)
        {
            try
            {
                string response = await PostRequest("/admin/materials", material);
                DefaultResponse defaultResponse = JsonConvert.DeserializeObject<DefaultResponse>(response);

                return defaultResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Ocorreu um erro!" };
            }
        }

        public static async Task<DefaultResponse> UpdateMaterial(Dtos.Material material)
        {
            try
            {
                string response = await PutRequest($"/admin/material/{material.id}", material);
                DefaultResponse defaultResponse = JsonConvert.DeserializeObject<DefaultResponse>(response);

                return defaultResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Ocorreu um erro!" };
            }
        }

        public static async Task<DefaultResponse> DeleteMaterial(int materialId)
        {
            try
            {
                string response = await DeleteRequest($"/admin/material/{materialId}");
                DefaultResponse defaultResponse = JsonConvert.DeserializeObject<DefaultResponse>(response);

                return defaultResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Ocorreu um erro!" };
            }
        }

        /// <summary>
        /// Checks run before any request, in this order: price, at least one image, a project file.
        /// A null images list throws and ends as the generic error. float.TryParse uses the current
        /// culture's separators.
        /// </summary>
        public static async Task<DefaultResponse> CreateNewProject(Project project, List<SelectedFile> images, SelectedFile projectFile)
        {
            try
            {
                float price;
                if (!float.TryParse(project.formattedPrice, out price))
                {
                    return new DefaultResponse { error = "Preço inválido" };
                }
                else
                {
                    project.price = price;
                }

                if (images.Count == 0)
                {
                    return new DefaultResponse { error = "Selecione pelo menos uma imagem" };
                }

                if (projectFile == null)
                {
                    return new DefaultResponse { error = "Selecione um arquivo de projeto" };
                }

                // The project is created first so its id exists for the uploads; if the create
                // reply carries an error, nothing is uploaded. The returned object is a
                // CreateProjectResponse typed as DefaultResponse, so a caller must cast it to read
                // the id.
                string response = await PostRequest("/projects", project);
                CreateProjectResponse createProjectResponse = JsonConvert.DeserializeObject<CreateProjectResponse>(response);

                if (createProjectResponse.error != null)
                {
                    return createProjectResponse;
                }

                // Both uploads catch their own failures; the first error of the two becomes this
                // method's error, with the created project's id kept.
                string fileError = (await UploadProjectFile(projectFile, createProjectResponse.id)).error;
                string imagesError = (await UploadProjectImages(images, createProjectResponse.id)).error;
                createProjectResponse.error = fileError ?? imagesError;

                return createProjectResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Ocorreu um erro!" };
            }
        }

        public static async Task<DefaultResponse> AdminDeleteProject(int projectId)
        {
            try
            {
                string response = await DeleteRequest($"/admin/project/{projectId}");
                DefaultResponse defaultResponse = JsonConvert.DeserializeObject<DefaultResponse>(response);

                return defaultResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Ocorreu um erro!" };
            }
        }

        /// <summary>
        /// The four project lists below differ only in route; each returns an empty list on any
        /// failure.
        /// </summary>
        public static async Task<List<Project>> GetDesignerProjects()
        {
            try
            {
                string response = await GetRequest("/designer_projects");
                List<Project> projects = JsonConvert.DeserializeObject<List<Project>>(response);
                return projects;
            }
            catch
            {
                return new List<Project>();
            }
        }

        public static async Task<List<Project>> GetCutterProjects()
        {
            try
            {
                string response = await GetRequest("/cutter_projects");
                List<Project> projects = JsonConvert.DeserializeObject<List<Project>>(response);
                return projects;
            }
            catch
            {
                return new List<Project>();
            }
        }

        public static async Task<List<Project>> GetAllProjects()
        {
            try
            {
                string response = await GetRequest("/admin/projects");
                List<Project> projects = JsonConvert.DeserializeObject<List<Project>>(response);
                return projects;
            }
            catch
            {
                return new List<Project>();
            }
        }

        public static async Task<List<Project>> GetProjects()
        {
            try
            {
                string response = await GetRequest("/projects");
                List<Project> projects = JsonConvert.DeserializeObject<List<Project>>(response);
                return projects;
            }
            catch
            {
                return new List<Project>();
            }
        }

        /// <summary>
        /// On failure a new, empty Project is returned, so a caller sees default values rather than
        /// null.
        /// </summary>
        public static async Task<Project> GetProject(int projectId)
        {
            try
            {
                string response = await GetRequest($"/projects/{projectId}");
                Project project = JsonConvert.DeserializeObject<Project>(response);
                return project;
            }
            catch
            {
                return new Project();
            }
        }

        /// <summary>
        /// The price check sits outside the try, so an invalid or null formattedPrice returns
        /// "Preço inválido" before any request is made.
        /// </summary>
        public static async Task<DefaultResponse> UpdateProject(Project project, List<SelectedFile> addedImages, List<Dtos.Image> deletedImages)
        {
            float price;
            if (!float.TryParse(project.formattedPrice, out price))
            {
                return new DefaultResponse { error = "Preço inválido" };
            }
            else
            {
                project.price = price;
            }

            try
            {
                // Admins use the admin route and everyone else uses /project/{id}. A null user
                // throws here inside the try and ends as the generic error.
                string response = await PutRequest(user.type == "Admin" ? $"/admin/project/{project.id}" : $"/project/{project.id}", project);
                DefaultResponse userResponse = JsonConvert.DeserializeObject<DefaultResponse>(response);

                // Images are added before deleted ones are removed, and both run whatever the PUT
                // returned. A failed image upload becomes the error of the PUT response, unless it
                // has one already.
                if (addedImages != null && addedImages.Count > 0)
                    userResponse.error = userResponse.error ?? (await UploadProjectImages(addedImages, project.id)).error;

                // DeleteProjectImages swallows its own errors, so a failed deletion never changes
                // the returned error.
                if (deletedImages != null && deletedImages.Count > 0)
                    await DeleteProjectImages(deletedImages);

                return userResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Ocorreu um erro!" };
            }
        }

        /// <summary>
        /// Posts an empty object as the body; the outcome is whatever DefaultResponse the server
        /// sends.
        /// </summary>
        public static async Task<DefaultResponse> BuyProject(int projectId)
        {
            try
            {
                string response = await PostRequest($"/buy_project/{projectId}", new object());
                DefaultResponse defaultResponse = JsonConvert.DeserializeObject<DefaultResponse>(response);

                return defaultResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Ocorreu um erro!" };
            }
        }

        public static async Task<DefaultResponse> CreateUser(User newUser)
        {
            try
            {
                string response = await PostRequest($"/admin/users", newUser);
                DefaultResponse defaultResponse = JsonConvert.DeserializeObject<DefaultResponse>(response);

                return defaultResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Ocorreu um erro!" };
            }
        }

        public static async Task<DefaultResponse> DeleteUser(int userId)
        {
            try
            {
                string response = await DeleteRequest($"/admin/user/{userId}");
                DefaultResponse defaultResponse = JsonConvert.DeserializeObject<DefaultResponse>(response);

                return defaultResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Ocorreu um erro!" };
            }
        }

        /// <summary>
        /// The token is stored before the GET so that the profile request carries it. Exceptions
        /// are not caught here; they reach the login method's catch after userToken has already
        /// been replaced. Program.IsAdmin follows user.type from /user, not the userType of the
        /// login reply.
        /// </summary>
        private static async Task OnLoggedInUser(string token)
        {
            userToken = token;

            string response = await GetRequest($"/user");
            user = JsonConvert.DeserializeObject<User>(response);

            Program.IsAdmin = user.type == "Admin";
        }

        public static async Task<List<PortalConfig>> GetConfigs()
        {
            try
            {
                string response = await GetRequest("/admin/configs");
                List<PortalConfig> configs = JsonConvert.DeserializeObject<List<PortalConfig>>(response);
                return configs;
            }
            catch
            {
                return new List<PortalConfig>();
            }
        }

        /// <summary>
        /// Its catch uses its own error text instead of the generic one.
        /// </summary>
        public static async Task<DefaultResponse> UpdateConfig(PortalConfig config)
        {
            try
            {
                string response = await PutRequest($"/admin/configs/{config.id}", config);
                DefaultResponse defaultResponse = JsonConvert.DeserializeObject<DefaultResponse>(response);
                return defaultResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Erro ao atualizar configuração" };
            }
        }

        /// <summary>
        /// The parameter hides the static user field, so this sends the given account and leaves
        /// the session's user untouched.
        /// </summary>
        public static async Task<DefaultResponse> AdminUpdateUser(User user)
        {
            try
            {
                string response = await PutRequest($"/admin/user/{user.id}", user);
                DefaultResponse defaultResponse = JsonConvert.DeserializeObject<DefaultResponse>(response);

                return defaultResponse;
            }
            catch
            {
                return new DefaultResponse { error = "Ocorreu um erro!" };
            }
        }

        /// <summary>
        /// Builds an absolute URI from BASE_URL plus the path and adds the token to this request
        /// message only. The body is returned as text whatever the status code.
        /// </summary>
        private static async Task<string> GetRequest(string url)
        {
            var request = new HttpRequestMessage
            {
                RequestUri = new Uri(BASE_URL + url),
                Method = HttpMethod.Get
            };
            if (userToken != null)
            {
                request.Headers.Add("Authorization", "Bearer " + userToken);
            }

            HttpResponseMessage httpResponse = await HttpClient.SendAsync(request);
            return await httpResponse.Content.ReadAsStringAsync();
        }

        /// <summary>
        /// Serializes the body with Http.ConvertObjectToHttpContent, then clears the client's
        /// default headers so that only the current token goes out; with no token the request
        /// carries no Authorization header.
        /// </summary>
        private static async Task<string> PostRequest(string url, object postData)
        {
            var postDataJson = Http.ConvertObjectToHttpContent(postData);

            HttpClient.DefaultRequestHeaders.Clear();
            if (userToken != null)
            {
                HttpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + userToken);
            }

            HttpResponseMessage httpResponse = await HttpClient.PostAsync(url, postDataJson);
            return await httpResponse.Content.ReadAsStringAsync();
        }

        /// <summary>
        /// Same header handling as PostRequest, sent as PUT.
        /// </summary>
        private static async Task<string> PutRequest(string url, object putData)
        {
            var putDataJson = Http.ConvertObjectToHttpContent(putData);

            HttpClient.DefaultRequestHeaders.Clear();
            if (userToken != null)
            {
                HttpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + userToken);
            }

            HttpResponseMessage httpResponse = await HttpClient.PutAsync(url, putDataJson);
            return await httpResponse.Content.ReadAsStringAsync();
        }

        /// <summary>
        /// Same header handling as PostRequest; the DELETE has no body.
        /// </summary>
        private static async Task<string> DeleteRequest(string url)
        {
            HttpClient.DefaultRequestHeaders.Clear();
            if (userToken != null)
            {
                HttpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + userToken);
            }

            HttpResponseMessage httpResponse = await HttpClient.DeleteAsync(url);
            return await httpResponse.Content.ReadAsStringAsync();
        }
    }
}
