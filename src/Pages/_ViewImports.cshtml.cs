/*
 * Renders only what the base component draws and declares no route, so no URL maps to it; its one
 * setting is the shared layout.
 */
using Microsoft.AspNetCore.Blazor;
using Microsoft.AspNetCore.Blazor.Components;
using Microsoft.AspNetCore.Blazor.Layouts;
using Microsoft.AspNetCore.Blazor.RenderTree;
using ZendaVik.Shared;

namespace ZendaVik.Pages {
    [LayoutAttribute(typeof(ZendaVik.Shared.MainLayout))]
    public class _ViewImports : BlazorComponent
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            base.BuildRenderTree(builder);
        }
    }
}
