using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using DeepL.Models.Localization;
using DeepL.Models.Oidc.Api;
using DeepL.Rpc.Oidc;
using DeepL.StandIn;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Routing;
using Xunit;

namespace DeepL.Tests.Rpc;

public class AccountRpcServiceTests
{
    [Fact]
    public async Task TheSignedInUserHasFreeFeaturesUntilTheAccountServiceAnswersAProPlan()
    {
        await using var server = StandInServer.Start();
        var plumbing = new GrpcPlumbing(server);
        var routes = new RouteConfiguration(plumbing.Settings, new BaseRouteConfiguration(plumbing.Settings), plumbing.AppInfo,
            new CultureParameterWorkaround(), new FakeCultureInfo());
        using var accountRpcService = new AccountRpcService(new Lazy<DeepL.Rpc.IMetadataProvider>(plumbing.MetadataProvider),
            routes, plumbing.Context, NullLogger.Instance);

        var features = await accountRpcService.GetUserFeaturesAsync(TimeSpan.FromSeconds(10));
        Assert.Equal("free", features.PlanId);
        Assert.True(features.UsesOnlyFreeProducts());
        Assert.Equal(UserFeaturesServiceLevel.Free, features.Translator.ServiceLevel);

        using var http = new HttpClient { BaseAddress = server.BaseAddress };
        (await http.PostAsJsonAsync("stand-in/plan", new { plan = "pro" })).EnsureSuccessStatusCode();

        features = await accountRpcService.GetUserFeaturesAsync(TimeSpan.FromSeconds(10));
        Assert.Equal("pro", features.PlanId);
        Assert.True(features.IsUsingProAccessForProduct(UserProduct.TextTranslator));
        Assert.Equal(TimeSpan.FromDays(90), features.TranslationHistory.MaxEntryDuration);
    }
}
