/*
 * Wraps every routed page in a fixed navbar, written as one markup block, and then a main
 * container. The container holds the page that the Router hands in as Body.
 */
using Microsoft.AspNetCore.Blazor.Layouts;
using Microsoft.AspNetCore.Blazor.RenderTree;

namespace ZendaVik.Shared {
    /// <summary>
    /// The layout of every page: the navbar, then the page's Body in a container.
    /// </summary>
    public class MainLayout : BlazorLayoutComponent
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The base method reached here is BlazorComponent's empty one, so this call adds
            // nothing.
            base.BuildRenderTree(builder);
            // The links are relative: href="" is the home page, and the others resolve under the
            // base address to the routes the Router matches. The toggler's data-target must stay
            // equal to the collapse div's id.
            builder.AddMarkupContent(0, "<nav class=\"navbar navbar-expand-md navbar-dark bg-dark mb-4\">\n    <a class=\"navbar-brand\" href=\"\">ZendaVik</a>\n    <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\"#navbarCollapse\" aria-controls=\"navbarCollapse\" aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n        <span class=\"navbar-toggler-icon\"></span>\n    </button>\n    <div class=\"collapse navbar-collapse\" id=\"navbarCollapse\">\n        <ul class=\"navbar-nav mr-auto\">\n            <li class=\"nav-item\"><a class=\"nav-link\" href=\"\">Home</a></li>\n            <li class=\"nav-item\"><a class=\"nav-link\" href=\"events\">Eventi</a></li>\n            <li class=\"nav-item\"><a class=\"nav-link\" href=\"newsletter\">Newsletter</a></li>\n            <li class=\"nav-item\"><a class=\"nav-link\" href=\"supportus\">Supportaci</a></li>\n        </ul>\n    </div>\n</nav>\n\n");
            builder.OpenElement(1, "main");
            builder.AddAttribute(2, "role", "main");
            builder.AddAttribute(3, "class", "container");
            builder.AddContent(4, "\n    ");
            builder.AddContent(5, Body);
            builder.AddContent(6, "\n");
            builder.CloseElement();
        }
    }
}
