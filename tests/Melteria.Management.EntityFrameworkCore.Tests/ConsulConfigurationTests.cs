#if DEBUG
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using ConsulStandIn;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Melteria.Management.EntityFrameworkCore.Tests;

public class ConsulConfigurationTests
{
    [Fact]
    public async Task The_management_document_in_Consul_is_layered_over_the_application_configuration()
    {
        var host = ManagementFixture.Settings["ConsulStandInHost"];
        var listener = new TcpListener(IPAddress.Parse(host), 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        using var kv = new KvServer(port);
        using (var http = new HttpClient())
        {
            var put = await http.PutAsync($"http://{host}:{port}/v1/kv/Melteria.Management/appsettings.json",
                new StringContent("{\"Example\":{\"Greeting\":\"from Consul\"}}"));
            put.EnsureSuccessStatusCode();
        }

        using var app = await ManagementFixture.StartAsync(new Dictionary<string, string>
        {
            ["Services:ManagementService:UseConsul"] = "true",
            ["Services:ManagementService:ConsulUri"] = $"http://{host}:{port}",
            ["Example:Greeting"] = "from the application",
            ["Example:Farewell"] = "from the application"
        });

        // The other nine keys hold no document; being optional, they give no settings and no error.
        var configuration = app.ServiceProvider.GetRequiredService<IConfigurationRoot>();
        Assert.Equal("from Consul", configuration["Example:Greeting"]);
        Assert.Equal("from the application", configuration["Example:Farewell"]);
        await app.ShutdownAsync();
    }
}
#endif
