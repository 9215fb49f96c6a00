// Stand-in server (not the real service): the calls a test (or a person) makes to set the stand-in up and read
// back what it received. Not part of any real service.
//   POST /stand-in/plan {"plan":"pro"}             the signed-in user's plan for GetUserFeatures (default "free")
//   POST /stand-in/quota {"characters":100}        a new character quota for translate/write (null: none)
//   GET  /stand-in/quota                           {"characters":..., "used":...}
//   POST /stand-in/fail {"status":429,"count":1}   the next translate/write requests answer with this status
//   POST /stand-in/experiments [{"id":1,"name":"x","variant":"B","breakout":50}]   the A/B experiments served
//   GET  /stand-in/statistics                      the statistics pushed so far (protobuf JSON array)
//   GET  /stand-in/requests                        the translate/write requests received so far
//   GET  /stand-in/settings                        an environment file pointing every route at this server
//   POST /stand-in/reset                           everything back to the start of the run
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace DeepL.StandIn;

internal static class TestCalls
{
    public static void Map(IEndpointRouteBuilder endpoints, StandInState state, System.Func<string> settingsJson)
    {
        endpoints.MapPost("/stand-in/plan", async (HttpContext context) =>
        {
            var plan = (await ReadAsync(context))?["plan"]?.GetValue<string>();
            if (string.IsNullOrWhiteSpace(plan))
            {
                return Results.BadRequest("plan is missing");
            }

            state.Plan = plan;
            return Results.Json(new { plan });
        });

        endpoints.MapPost("/stand-in/quota", async (HttpContext context) =>
        {
            state.SetQuota((await ReadAsync(context))?["characters"]?.GetValue<long>());
            return Quota(state);
        });
        endpoints.MapGet("/stand-in/quota", () => Quota(state));

        endpoints.MapPost("/stand-in/fail", async (HttpContext context) =>
        {
            var request = await ReadAsync(context);
            var status = request?["status"]?.GetValue<int>() ?? 0;
            if (status < 400)
            {
                return Results.BadRequest("status must be an error status");
            }

            state.FailNext(status, request?["count"]?.GetValue<int>() ?? 1);
            return Results.Ok();
        });

        endpoints.MapPost("/stand-in/experiments", async (HttpContext context) =>
        {
            var experiments = (await ReadAsync(context)) as JsonArray;
            state.SetExperiments(experiments?.Select(e => new ServedExperiment(
                e?["id"]?.GetValue<int>() ?? 0,
                e?["name"]?.GetValue<string>() ?? "",
                e?["variant"]?.GetValue<string>() ?? "A",
                e?["breakout"]?.GetValue<int>() ?? 0)));
            return Results.Ok();
        });

        endpoints.MapGet("/stand-in/statistics", () =>
            Results.Text("[" + string.Join(",", state.Statistics) + "]", "application/json"));
        endpoints.MapGet("/stand-in/requests", () => Results.Json(state.Requests));
        endpoints.MapGet("/stand-in/settings", () => Results.Text(settingsJson(), "application/json"));
        endpoints.MapPost("/stand-in/reset", () =>
        {
            state.Reset();
            return Results.Ok();
        });
    }

    private static IResult Quota(StandInState state)
    {
        var (characters, used) = state.Quota;
        return Results.Json(new { characters, used });
    }

    private static async Task<JsonNode?> ReadAsync(HttpContext context)
    {
        try
        {
            return await JsonNode.ParseAsync(context.Request.Body);
        }
        catch (System.Text.Json.JsonException)
        {
            return null;
        }
    }
}
