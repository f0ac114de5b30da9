// Stand-in for a Consul server's key/value store, which cannot run on these machines: HTTP GET and PUT
// of /v1/kv/<key> on 127.0.0.1, keeping in memory what is put. GET answers with the raw value.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace ConsulStandIn
{
    public sealed class KvServer : IDisposable
    {
        private const string KvPath = "/v1/kv/";
        private readonly HttpListener _listener = new();
        private readonly ConcurrentDictionary<string, byte[]> _values = new();

        public KvServer(int port)
        {
            _listener.Prefixes.Add($"http://127.0.0.1:{port}{KvPath}");
            _listener.Start();
            _ = Task.Run(ServeAsync);
        }

        private async Task ServeAsync()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }

                // Only the path is read, so query parameters are ignored here, whereas Consul
                // honours ones such as raw, recurse and cas on these calls.
                var key = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.Substring(KvPath.Length));
                var response = context.Response;
                if (context.Request.HttpMethod == "PUT")
                {
                    using var body = new MemoryStream();
                    await context.Request.InputStream.CopyToAsync(body);
                    _values[key] = body.ToArray();
                    await WriteAsync(response, "true"u8.ToArray());
                }
                else if (context.Request.HttpMethod == "GET" && _values.TryGetValue(key, out var value))
                {
                    await WriteAsync(response, value);
                }
                else
                {
                    // DELETE also gets 405 here, while Consul's server deletes the key.
                    response.StatusCode = context.Request.HttpMethod == "GET" ? 404 : 405;
                    response.Close();
                }
            }
        }

        private static async Task WriteAsync(HttpListenerResponse response, byte[] body)
        {
            response.ContentLength64 = body.Length;
            await response.OutputStream.WriteAsync(body);
            response.Close();
        }

        public void Dispose() => _listener.Close();
    }
}
