// Stand-in for the Consul configuration provider library (Winton.Extensions.Configuration.Consul),
// which NuGet does not serve here: it loads a JSON settings document from a Consul key and hands its
// parsing to Microsoft.Extensions.Configuration.Json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using System.Threading;
using System.Threading.Tasks;
using Consul;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.Json;

namespace Winton.Extensions.Configuration.Consul
{
    public static class ConsulConfigurationExtensions
    {
        public static IConfigurationBuilder AddConsul(
            this IConfigurationBuilder builder,
            string key,
            ConsulClient client,
            Action<ConsulConfigurationSource> options)
        {
            var source = new ConsulConfigurationSource(key, client);
            options?.Invoke(source);
            return builder.Add(source);
        }
    }

    public class ConsulConfigurationSource : IConfigurationSource
    {
        public ConsulConfigurationSource(string key, ConsulClient client)
        {
            Key = key;
            Client = client;
        }

        public string Key { get; }

        public ConsulClient Client { get; }

        /// <summary>When set, a key that holds no document gives no settings instead of an error.</summary>
        public bool Optional { get; set; }

        /// <summary>When set, the key is read again every PollingInterval and a changed document reloads.</summary>
        public bool ReloadOnChange { get; set; }

        public TimeSpan PollingInterval { get; set; } = TimeSpan.FromSeconds(1);

        public IConfigurationProvider Build(IConfigurationBuilder builder) => new ConsulConfigurationProvider(this);
    }

    public class ConsulConfigurationProvider : JsonStreamConfigurationProvider, IDisposable
    {
        private readonly ConsulConfigurationSource _source;
        private readonly Timer _timer;
        private byte[] _document;

        public ConsulConfigurationProvider(ConsulConfigurationSource source)
            : base(new JsonStreamConfigurationSource())
        {
            _source = source;
            if (source.ReloadOnChange)
            {
                _timer = new Timer(_ => _ = PollAsync(), null, source.PollingInterval, Timeout.InfiniteTimeSpan);
            }
        }

        public override void Load() => Apply(_source.Client.GetValueAsync(_source.Key).GetAwaiter().GetResult());

        private void Apply(byte[] document)
        {
            _document = document;
            if (document == null)
            {
                if (!_source.Optional)
                {
                    throw new InvalidOperationException($"The Consul key '{_source.Key}' holds no settings document.");
                }

                Data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                return;
            }

            Load(new MemoryStream(document));
        }

        /// <summary>Reads the key again, reloads where the document changed, then waits for the next round.</summary>
        private async Task PollAsync()
        {
            try
            {
                var document = await _source.Client.GetValueAsync(_source.Key).ConfigureAwait(false);
                if (!StructuralComparisons.StructuralEqualityComparer.Equals(document, _document))
                {
                    Apply(document);
                    OnReload();
                }
            }
            catch (Exception)
            {
                // Consul is unreachable or the document is not valid JSON: the settings last read stay.
            }

            try
            {
                _timer.Change(_source.PollingInterval, Timeout.InfiniteTimeSpan);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void Dispose() => _timer?.Dispose();
    }
}
