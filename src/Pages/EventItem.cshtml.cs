/*
 * Builds a single list entry from the evento parameter. Unlike EventDetail it has no null check,
 * so an event must be set before it renders.
 */
using Microsoft.AspNetCore.Blazor.Components;
using Microsoft.AspNetCore.Blazor.RenderTree;
using ZendaVik.Model;

namespace ZendaVik.Pages {
    /// <summary>
    /// One event in the list: its name linking to its page, its start, its place and the first
    /// 200 characters of its description.
    /// </summary>
    public class EventItem : BlazorComponent
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            base.BuildRenderTree(builder);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "event-item");
            builder.AddContent(2, "\n    ");
            builder.OpenElement(3, "h4");
            builder.OpenElement(4, "a");
            // A relative link, so it resolves against the app's base address to events/{id}, which
            // is the form the Router matches for the detail page.
            builder.AddAttribute(5, "href", "events/" + evento.id);
            builder.AddContent(6, evento.name);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddContent(7, "\n    ");
            builder.OpenElement(8, "p");
            builder.AddAttribute(9, "class", "text-muted");
            // With no place, place?.name is null, and the concatenation still gives the date
            // followed by " - " with nothing after it.
            builder.AddContent(10, evento.start_time.ToString("dd/MM/yyyy HH:mm") + " - " + evento.place?.name);
            builder.CloseElement();
            builder.AddContent(11, "\n    ");
            builder.OpenElement(12, "p");
            // Per the tests, a description longer than 200 characters becomes its first 200
            // followed by "...".
            builder.AddContent(13, evento.description.GetMaxText(200));
            builder.CloseElement();
            builder.AddContent(14, "\n");
            builder.CloseElement();
        }
        [Parameter] private Event evento { get; set; }
    }
}
