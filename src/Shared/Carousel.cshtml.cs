/*
 * Renders a carousel from the Items array: an outer div whose id ties the prev and next buttons to
 * it, an inner strip with one slide per item, then the two controls. Each slide shows the item's
 * title and description, and a large button to its link.
 */
using Microsoft.AspNetCore.Blazor.Components;
using Microsoft.AspNetCore.Blazor.RenderTree;
using ZendaVik.Model;

namespace ZendaVik.Shared {
    /// <summary>
    /// A Bootstrap carousel with one slide per item, the first one active. Renders nothing while
    /// Items is null.
    /// </summary>
    public class Carousel : BlazorComponent
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            base.BuildRenderTree(builder);
            if (Items != null)
            {
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "id", "zendavikCarousel");
                builder.AddAttribute(2, "class", "carousel slide mb-4");
                builder.AddAttribute(3, "data-ride", "carousel");
                builder.AddContent(4, "\n    ");
                builder.OpenElement(5, "div");
                builder.AddAttribute(6, "class", "carousel-inner bg-secondary");
                // Every iteration reuses sequence numbers 7 to 28, and there are no keys, so the
                // renderer matches slides by their position in the array.
                for (var i = 0; i < Items.Length; i++)
                {
                    var item = Items[i];
                    builder.AddContent(7, "\n        ");
                    builder.OpenElement(8, "div");
                    // Only index 0 gets active, the class that makes the carousel show a slide.
                    // With an empty array no slide is active, and the strip stays blank behind the
                    // controls.
                    builder.AddAttribute(9, "class", i == 0 ? "carousel-item active" : "carousel-item");
                    // Gives every slide the same height, whatever its caption.
                    builder.AddAttribute(10, "style", "height: 20rem;");
                    builder.AddContent(11, "\n            ");
                    builder.OpenElement(12, "div");
                    builder.AddAttribute(13, "class", "carousel-caption text-left");
                    builder.AddContent(14, "\n                ");
                    builder.OpenElement(15, "h1");
                    builder.AddContent(16, item.Title);
                    builder.CloseElement();
                    builder.AddContent(17, "\n                ");
                    builder.OpenElement(18, "p");
                    builder.AddContent(19, item.Description);
                    builder.CloseElement();
                    builder.AddContent(20, "\n                ");
                    builder.OpenElement(21, "p");
                    builder.OpenElement(22, "a");
                    builder.AddAttribute(23, "class", "btn btn-lg btn-primary");
                    // The home page test expects the first slide's button to point at events/{id}
                    // of the next event.
                    builder.AddAttribute(24, "href", item.LinkHref);
                    builder.AddAttribute(25, "role", "button");
                    builder.AddContent(26, item.LinkText);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddContent(27, "\n            ");
                    builder.CloseElement();
                    builder.AddContent(28, "\n        ");
                    builder.CloseElement();
                }
                builder.AddContent(29, "\n    ");
                builder.CloseElement();
                // Both buttons find the carousel through data-target="#zendavikCarousel", so that
                // string and the id set above must change together.
                builder.AddMarkupContent(30, "\n    <button class=\"carousel-control-prev\" type=\"button\" data-target=\"#zendavikCarousel\" data-slide=\"prev\">\n        <span class=\"carousel-control-prev-icon\" aria-hidden=\"true\"></span>\n        <span class=\"sr-only\">Precedente</span>\n    </button>\n    ");
                builder.AddMarkupContent(31, "<button class=\"carousel-control-next\" type=\"button\" data-target=\"#zendavikCarousel\" data-slide=\"next\">\n        <span class=\"carousel-control-next-icon\" aria-hidden=\"true\"></span>\n        <span class=\"sr-only\">Successivo</span>\n    </button>\n");
                builder.CloseElement();
            }
        }
        [Parameter] private CarouselItem[] Items { get; set; }
    }
}
