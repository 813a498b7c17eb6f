/*
 * Lays out a card from three fragment parameters, each placed in its own header, body or footer
 * div.
 */
using Microsoft.AspNetCore.Blazor;
using Microsoft.AspNetCore.Blazor.Components;
using Microsoft.AspNetCore.Blazor.RenderTree;

namespace ZendaVik.Shared {
    /// <summary>
    /// A Bootstrap card whose header, body and footer are filled by the page that uses it.
    /// </summary>
    public class Card : BlazorComponent
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            base.BuildRenderTree(builder);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card");
            builder.AddContent(2, "\n    ");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "card-header");
            // A fragment that is not given adds nothing, so its div still appears, empty. The
            // footer div is emitted even when the page supplies no footer.
            builder.AddContent(5, CardHeader);
            builder.CloseElement();
            builder.AddContent(6, "\n    ");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "card-body");
            builder.AddContent(9, CardBody);
            builder.CloseElement();
            builder.AddContent(10, "\n    ");
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "card-footer");
            builder.AddContent(13, CardFooter);
            builder.CloseElement();
            builder.AddContent(14, "\n");
            builder.CloseElement();
        }
        /// <summary>
        /// Private, so these are set from a caller's attributes only through BlazorComponent's
        /// reflection over non-public properties.
        /// </summary>
        [Parameter] private RenderFragment CardHeader { get; set; }
        [Parameter] private RenderFragment CardBody { get; set; }
        [Parameter] private RenderFragment CardFooter { get; set; }
    }
}
