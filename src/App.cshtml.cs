using Microsoft.AspNetCore.Blazor.Components;
using Microsoft.AspNetCore.Blazor.RenderTree;
using Microsoft.AspNetCore.Blazor.Routing;

namespace ZendaVik {
    /// <summary>
    /// Root component: the Router picks the page for the current address among this assembly's routes.
    /// </summary>
    public class App : BlazorComponent
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            base.BuildRenderTree(builder);
            builder.OpenComponent<Router>(0);
            builder.AddAttribute(1, "AppAssembly", RuntimeHelpers.TypeCheck<System.Reflection.Assembly>(typeof(Program).Assembly));
            builder.CloseComponent();
        }
    }
}
