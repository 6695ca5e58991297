using System;
using System.Net;
using System.Text;
using System.Threading;
using ToolbarStudioInterface;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Answers on the Studio's address (127.0.0.1:3777) with a given status and body, in place of
    /// the program's own service, until disposed.
    /// </summary>
    class StudioService : IDisposable
    {
        HttpListener _listener;

        public StudioService(int status, string body)
        {
            // Another run may hold the port for a moment: wait up to 10 s for it.
            for (int i = 0; _listener == null; i++)
            {
                var listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:3777/");
                try { listener.Start(); _listener = listener; }
                catch (Exception) when (i < 100) { listener.Close(); Thread.Sleep(100); }
            }
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext ctx = _listener.GetContext();
                        byte[] bytes = Encoding.UTF8.GetBytes(body);
                        ctx.Response.StatusCode = status;
                        ctx.Response.KeepAlive = false;
                        ctx.Response.ContentLength64 = bytes.Length;
                        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    public class ToolbarStudioInterfaceTests
    {
        static bool Downloaded(int status, string body)
        {
            using (new StudioService(status, body))
                return Interface._getPhotoDownloaded();
        }

        static bool Dimensions(string body)
        {
            using (new StudioService(200, body))
                return Interface._getPhotoDimensions();
        }

        [Fact]
        public void Add()
        {
            Assert.Equal(5, Interface._add(2, 3));
        }

        [Fact]
        public void GetString()
        {
            Assert.Equal("Teste", Interface._getString());
        }

        [Fact]
        public void PhotoDownloadedOnlyForExactTrue()
        {
            Assert.True(Downloaded(200, "True"));
            Assert.False(Downloaded(200, "true"));
            Assert.False(Downloaded(200, "True\n"));
            Assert.False(Downloaded(500, "True"));
        }

        [Fact]
        public void PhotoDownloadedFalseWhenNothingListens()
        {
            Assert.False(Interface._getPhotoDownloaded());
        }

        [Fact]
        public void PhotoDimensionsStoresSizes()
        {
            Assert.True(Dimensions("640;480"));
            Assert.Equal(640, Interface._getPhotoWidth());
            Assert.Equal(480, Interface._getPhotoHeight());

            Assert.True(Dimensions("abc;480"));
            Assert.Equal(0, Interface._getPhotoWidth());
            Assert.Equal(480, Interface._getPhotoHeight());
        }

        [Fact]
        public void PhotoDimensionsFalseLeavesStoredSizes()
        {
            Assert.True(Dimensions("800;600"));
            Assert.False(Dimensions("800x600"));
            Assert.False(Interface._getPhotoDimensions());
            Assert.Equal(800, Interface._getPhotoWidth());
            Assert.Equal(600, Interface._getPhotoHeight());
        }
    }
}
