using System.Runtime.CompilerServices;
using DeepL.Utilities.DI;

[assembly: InternalsVisibleTo("DI")] // Needed for registering proper container configuration.
[assembly: ContainerInstance(typeof(DeepL.ViewModels.Routing.BaseRouteConfiguration))]
[assembly: ContainerInstance(typeof(DeepL.ViewModels.Routing.DocTransRouteConfiguration))]
[assembly: ContainerInstance(typeof(DeepL.ViewModels.Routing.RouteConfiguration))]
[assembly: ContainerInstance(typeof(DeepL.ViewModels.Routing.ServerInformation))]
[assembly: ContainerInstance(typeof(DeepL.ViewModels.Routing.TextTranslatorRouteConfiguration))]
[assembly: ContainerInstance(typeof(DeepL.ViewModels.Routing.VoiceRouteConfiguration))]
[assembly: ContainerInstance(typeof(DeepL.ViewModels.Routing.WriteRouteConfiguration))]
[assembly: ContainerInstance(typeof(DeepL.ViewModels.Routing.OidcRouteConfiguration))]
[assembly: ContainerInstance(typeof(DeepL.ViewModels.Routing.UrlResolverFactory))]

namespace DeepL.ViewModels.Routing;

internal class AssemblyInfo;
