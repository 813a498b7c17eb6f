// Replacement of the old Microsoft.AspNetCore.Blazor package: the 0.x Router. It matches the current
// path against the [Route] templates of AppAssembly, renders the page inside its [Layout], renders
// again when the location changes, and turns on link interception so that links stay in the app.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using CurrentFragment = Microsoft.AspNetCore.Components.RenderFragment;

namespace Microsoft.AspNetCore.Blazor.Routing
{
    public class Router : ComponentBase, IDisposable
    {
        private (Type Page, string[] Template)[] routes;

        [Parameter] public Assembly AppAssembly { get; set; }

        [Inject] private NavigationManager Navigation { get; set; }

        [Inject] private IServiceProvider Services { get; set; }

        protected override void OnInitialized()
        {
            routes = AppAssembly.GetTypes()
                .SelectMany(t => t.GetCustomAttributes<Components.RouteAttribute>()
                    .Select(r => (t, r.Template.Trim('/').Split('/', StringSplitOptions.RemoveEmptyEntries))))
                .ToArray();
            Navigation.LocationChanged += OnLocationChanged;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var path = Navigation.ToBaseRelativePath(Navigation.Uri).Split('?', '#')[0];
            var segments = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
            // Templates are tried in reflection order, and the first match wins. The 0.x router
            // ranked them instead, with literal segments before parameters.
            foreach (var (page, template) in routes)
            {
                var parameters = Match(template, segments);
                if (parameters == null)
                {
                    continue;
                }
                CurrentFragment body = b =>
                {
                    b.OpenComponent(0, page);
                    foreach (var parameter in parameters)
                    {
                        b.AddAttribute(1, parameter.Key, parameter.Value);
                    }
                    b.CloseComponent();
                };
                // Only the page's own layout is applied; a [Layout] on that layout is not
                // followed. The 0.x router nested them.
                var layout = page.GetCustomAttribute<Layouts.LayoutAttribute>()?.LayoutType;
                if (layout == null)
                {
                    builder.AddContent(0, body);
                    return;
                }
                builder.OpenComponent(1, layout);
                builder.AddAttribute(2, "Body", (Blazor.RenderFragment)(b => body(b.Inner)));
                builder.CloseComponent();
                return;
            }
            // With no match this stub prints a message, where the 0.x router threw an exception.
            builder.AddMarkupContent(3, "<p>Spiacenti, a questo indirizzo non c'è nulla.</p>");
        }

        private static Dictionary<string, object> Match(string[] template, string[] segments)
        {
            if (template.Length != segments.Length)
            {
                return null;
            }
            var parameters = new Dictionary<string, object>();
            for (var i = 0; i < template.Length; i++)
            {
                if (template[i].StartsWith('{') && template[i].EndsWith('}'))
                {
                    parameters[template[i][1..^1]] = Uri.UnescapeDataString(segments[i]);
                }
                else if (!string.Equals(template[i], segments[i], StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }
            }
            return parameters;
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender && Services.GetService(typeof(INavigationInterception)) is INavigationInterception interception)
            {
                await interception.EnableNavigationInterceptionAsync();
            }
        }

        private void OnLocationChanged(object sender, LocationChangedEventArgs e) => InvokeAsync(StateHasChanged);

        public void Dispose() => Navigation.LocationChanged -= OnLocationChanged;
    }
}
