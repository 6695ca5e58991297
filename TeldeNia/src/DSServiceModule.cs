/*
 * Runs a local HTTP API whose routes, all registered in the module constructor, read and write
 * static state on Program and drive windows owned by the main form. Getter routes return shared
 * Program fields. Setter routes decode base64 URL segments into file paths. Action routes marshal
 * window work onto the UI thread through Program.fMain.Invoke before replying. Two routes consume
 * one-shot values: file_to_open clears its field and photo_downloaded resets its flag, so a
 * repeated call sees an empty string or False.
 */
using Nancy;
using Nancy.ModelBinding;
using System;
using System.IO;
using System.Windows.Forms;
using static TeldeNia.Dtos.GcodeFiles;
using TeldeNia.Globals;
using TeldeNia.Services;
using TeldeNia.Utils;
using TeldeNia.DialogForms;
using static TeldeNia.Dtos.Connection;

namespace TeldeNia
{
    public class DSServiceModule : NancyModule
    {
        /// <summary>
        /// Each lambda runs when Nancy matches its verb and path. A plain string return becomes the
        /// body, while Negotiate lets a route also set status, headers and model.
        /// </summary>
        public DSServiceModule()
        {
            Get("/", _ => { return "TeldeNia is working..."; });

            Get("/version", x =>
            {
                // Only this route and the download route add the wildcard
                // Access-Control-Allow-Origin header, so only their responses can be read by
                // browser pages from another origin.
                return Negotiate.WithHeader("Access-Control-Allow-Origin", "*").WithStatusCode(HttpStatusCode.OK).WithModel("v3.0");
            });

            Get("/get_ip", _ => { return EltaToApiEsp32.Ip; });

            Get("/get_file_name", _ => { return Program.FileName; });

            Get("/get_svg_path", _ => { return Program.SvgPath; });

            Get("/get_rotatory", _ => { return Program.EixoRotativo; });

            Get("/get_resolution", _ => { return Program.Resolution; });

            Get("/file_to_open", _ =>
            {
                // The value is copied before the field is cleared, so each pending file is handed
                // out once and later calls get an empty string until Program.FileToOpen is set
                // again.
                string FileToOpen = Program.FileToOpen;
                Program.FileToOpen = "";
                return FileToOpen;
            });

            Get("/get_m20m21enabled", _ =>
            {
                // The version query runs on every request before the flag is read.
                EltaToApiEsp32.GetVersionBuild();
                
                return Program.EnableM20M21;
            });

            Get("/get_dynamic_acceleration_enabled", _ => {
                return Negotiate.WithStatusCode(HttpStatusCode.OK).WithModel(TelraVik.MachineInfo.dynamicAccelerationEnabled);
            });

            Get("/set_svg_path/{svg_path}", parameters =>
            {
                try
                {
                    // The route segment carries the path as base64 of its UTF-8 bytes, which keeps
                    // slashes and colons out of the URL; for example "QQ==" decodes to "A".
                    // Malformed base64 throws and falls into the catch, giving a 500 with no
                    // model.
                    byte[] data = Convert.FromBase64String(parameters.svg_path);
                    Program.SvgPath = System.Text.Encoding.UTF8.GetString(data);
                    return Negotiate.WithStatusCode(HttpStatusCode.OK).WithModel(Program.SvgPath);
                }
                catch (Exception)
                {
                    return Negotiate.WithStatusCode(HttpStatusCode.InternalServerError);
                }
            });

            Get("/selmevio_svg/{svg_path}", parameters =>
            {
                try
                {
                    byte[] data = Convert.FromBase64String(parameters.svg_path);
                    Program.SvgPath = System.Text.Encoding.UTF8.GetString(data);

                    // Invoke blocks this request thread until the delegate finishes on the UI
                    // thread. An exception thrown inside the delegate is rethrown here and becomes
                    // a 500, but SvgPath has already been changed by then.
                    Program.fMain.Invoke((MethodInvoker)delegate
                    {
                        bool isPreview = false;
                        Program.fSvgConverterProgress.Show();
                        Program.fSvgConverterProgress.StartSvgConverter(isPreview);
                    });

                    return Negotiate.WithStatusCode(HttpStatusCode.OK).WithModel(Program.SvgPath);
                }
                catch (Exception)
                {
                    return Negotiate.WithStatusCode(HttpStatusCode.InternalServerError);
                }
            });

            Get("/selmevio_svg", parameters =>
            {

                try
                {
                    // This variant takes no segment and reuses Program.TempSvgPath, so that path
                    // must be set before the call.
                    Program.SvgPath = Program.TempSvgPath;

                    Program.fMain.Invoke((MethodInvoker)delegate
                    {
                        bool isPreview = false;
                        Program.fSvgConverterProgress.Show();
                        Program.fSvgConverterProgress.StartSvgConverter(isPreview);
                    });

                    return Negotiate.WithStatusCode(HttpStatusCode.OK).WithModel(Program.SvgPath);
                }
                catch (Exception)
                {
                    return Negotiate.WithStatusCode(HttpStatusCode.InternalServerError);
                }
            });

            Get("/preview_svg", parameters =>
            {
                try
                {
                    Program.SvgPath = Program.TempSvgPath;

                    Program.fMain.Invoke((MethodInvoker)delegate
                    {
                        // The preview routes differ from the selmevio routes only in passing true
                        // here.
                        bool isPreview = true;
                        Program.fSvgConverterProgress.Show();
                        Program.fSvgConverterProgress.StartSvgConverter(isPreview);
                    });

                    return Negotiate.WithStatusCode(HttpStatusCode.OK).WithModel(Program.SvgPath);
                }
                catch (Exception)
                {
                    return Negotiate.WithStatusCode(HttpStatusCode.InternalServerError);
                }
            });

            Get("/preview_svg/{svg_path}", parameters =>
            {
                try
                {
                    byte[] data = Convert.FromBase64String(parameters.svg_path);
                    Program.SvgPath = System.Text.Encoding.UTF8.GetString(data);

                    Program.fMain.Invoke((MethodInvoker)delegate
                    {
                        bool isPreview = true;
                        Program.fSvgConverterProgress.Show();
                        Program.fSvgConverterProgress.StartSvgConverter(isPreview);
                    });

                    return Negotiate.WithStatusCode(HttpStatusCode.OK).WithModel(Program.SvgPath);
                }
                catch (Exception)
                {
                    return Negotiate.WithStatusCode(HttpStatusCode.InternalServerError);
                }
            });

            Get("/set_frame_info/{frame_info}", parameters =>
            {
                Program.FrameInfo = parameters.frame_info;
                // An exact all-zero frame string is kept in FrameInfo but not copied to the
                // buffer, so get_frame_info keeps the last real frame. For example, setting
                // "1;2;3;4" and then the zero string leaves the buffer at "1;2;3;4". A differently
                // formatted zero such as "0;0;0;0" is stored.
                if (Program.FrameInfo != "0.000000;0.000000;0.000000;0.000000")
                {
                    Program.FrameInfoBuffer = Program.FrameInfo;
                }
                return Negotiate.WithStatusCode(HttpStatusCode.OK).WithModel(Program.FrameInfo);
            });

            Get("/get_frame_info/", _ => { return Program.FrameInfoBuffer; });

            Get("/update_gcode_progress/{value}/{max_value}/{status}", parameters =>
            {
                int progress = parameters.value;
                int max_value = parameters.max_value;
                string status = parameters.status;

                // The progress value is also published to a shared global before the window is
                // touched.
                Dtos.Connection.Global.GCodeGenerateProgress = progress;

                // Each update is a separate blocking Invoke, so the window is shown first, then
                // gets its status text, then its range.
                Program.fMain.Invoke((MethodInvoker)delegate
                {
                    Program.fGCodeProgress.Show();
                });

                Program.fMain.Invoke((MethodInvoker)delegate
                {
                    Program.fGCodeProgress.lblStatus.Text = status;
                });

                Program.fMain.Invoke((MethodInvoker)delegate
                {
                    // The maximum is set before the value, so the new value is applied within the
                    // new range rather than the previous one.
                    Program.fGCodeProgress.progressGCode.Properties.Maximum = max_value;
                });
                Program.fMain.Invoke((MethodInvoker)delegate
                {
                    Program.fGCodeProgress.progressGCode.EditValue = progress;
                });
                // Only the exact status text "Pronto" hides the window, after the final value has
                // been written; any other text leaves it visible.
                if (status == "Pronto")
                {
                    Program.fMain.Invoke((MethodInvoker)delegate
                    {
                        Program.fGCodeProgress.Hide();
                    });
                }

                return Negotiate.WithStatusCode(HttpStatusCode.OK).WithModel(progress);
            });

            Post("/estimate_gcode", _ => {
                // The request body is bound to GcodePreview, and its filePath is estimated locally
                // before the form refresh. That order means UpdateForm reads the new
                // Program.EstimatedTime.
                var data = this.Bind<GcodePreview>();
                Program.EstimatedTime = TeldeNia.Utils.Gcode.LocalEstimateTime(data.filePath);
                Program.fMain.Invoke((MethodInvoker)delegate
                {
                    Program.fPreviewGcode.UpdateForm();
                });
                return Negotiate.WithStatusCode(HttpStatusCode.OK);
            });

            // Both routes accept a POST and answer OK without reading the body or changing any
            // state.
            Post("/onticks", _ => {
                return Negotiate.WithStatusCode(HttpStatusCode.OK);
            });

            Post("/ontrade", _ => {
                return Negotiate.WithStatusCode(HttpStatusCode.OK);
            });

            Get("/download/{projectId}/{token}", parameters =>
            {
                string projectId = parameters.projectId;
                string userToken = parameters.token;

                // Every download targets the same fixed temp file, so a new download writes to the
                // file the previous one used.
                string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "EltaToFiles", "downloaded_project.svg");

                try
                {
                    Program.fMain.Invoke((MethodInvoker)delegate {
                        Program.fDownloadProjectProgress.Show();
                        Program.fDownloadProjectProgress.StartDownloadProject(path, projectId, userToken);
                    });
                    // The reply is sent once StartDownloadProject returns on the UI thread. Errors
                    // raised before then come back as a 500 that includes the exception message.
                    return Negotiate.WithHeader("Access-Control-Allow-Origin", "*").WithStatusCode(HttpStatusCode.OK).WithModel("Download iniciado.");
                }
                catch (Exception ex)
                {
                    return Negotiate.WithHeader("Access-Control-Allow-Origin", "*").WithStatusCode(HttpStatusCode.InternalServerError).WithModel("Erro ao baixar: " + ex.Message);
                }
            });
            Get("/studio_ready", parameters =>
            {
                try
                {
                    Program.fMain.Invoke((MethodInvoker)delegate {
                        // The null checks let this route answer OK even when either window has not
                        // been created.
                        if (Program.fPortalSelmeVio != null)
                        {
                            Program.fPortalSelmeVio.Hide();
                        }
                        if (Program.fDownloadProjectProgress != null)
                        {
                            Program.fDownloadProjectProgress.Hide();
                        }
                    });
                    
                    return Negotiate.WithStatusCode(HttpStatusCode.OK);
                }
                catch (Exception)
                {
                    return Negotiate.WithStatusCode(HttpStatusCode.InternalServerError);
                }
            });
			
			Get("/photo_downloaded", _ =>
            {
                // The flag is read and reset in one step, so one download is reported as "True"
                // once and later polls return "False".
                if (Program.PhotoDownloaded)
                {
                    Program.PhotoDownloaded = false;
                    return "True";
                }
                else
                {
                    return "False";
                }
            });

            Get("/photo_dimensions", _ => {
                // Width and height are joined as "width;height", for example 210 and 297 give
                // "210;297".
                return (Program.BackgroundDimensions.WidthMm.ToString() + ";" + Program.BackgroundDimensions.HeightMm.ToString());
            });              
        }
    }
}
