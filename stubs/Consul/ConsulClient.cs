// Stand-in for the Consul client library, which NuGet does not serve here: the client the Management
// module builds for its configuration, reading a key from Consul's HTTP key/value API.
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Consul
{
    public class ConsulClientConfiguration
    {
        public Uri Address { get; set; }
    }

    public class ConsulClient : IDisposable
    {
        private readonly HttpClient _httpClient;

        public ConsulClient(Action<ConsulClientConfiguration> configOverride, Action<HttpClient> clientOverride)
        {
            Config = new ConsulClientConfiguration();
            configOverride?.Invoke(Config);
            _httpClient = new HttpClient { BaseAddress = Config.Address };
            clientOverride?.Invoke(_httpClient);
        }

        public ConsulClientConfiguration Config { get; }

        /// <summary>The raw value stored under the key, or null where the key holds none.</summary>
        public async Task<byte[]> GetValueAsync(string key, CancellationToken cancellationToken = default)
        {
            using var response = await _httpClient.GetAsync($"v1/kv/{key}?raw", cancellationToken).ConfigureAwait(false);
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }

            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsByteArrayAsync(cancellationToken).ConfigureAwait(false);
        }

        public void Dispose() => _httpClient.Dispose();
    }
}
