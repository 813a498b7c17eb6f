/*
 * Shows one event in full from the evento parameter, in a single div: the name as heading, the
 * start and end, the place when there is one, and the description. The place paragraph is
 * optional, and inside it the address line appears only when the place has a location.
 */
using Microsoft.AspNetCore.Blazor.Components;
using Microsoft.AspNetCore.Blazor.RenderTree;
using ZendaVik.Model;

namespace ZendaVik.Pages {
    /// <summary>
    /// The whole of one event: name, start and end, place with its address, and description.
    /// Renders nothing while evento is null.
    /// </summary>
    public class EventDetail : BlazorComponent
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            base.BuildRenderTree(builder);
            if (evento != null)
            {
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "class", "event-detail");
                builder.AddContent(2, "\n    ");
                builder.OpenElement(3, "h3");
                builder.AddContent(4, evento.name);
                builder.CloseElement();
                builder.AddContent(5, "\n    ");
                builder.OpenElement(6, "p");
                builder.AddMarkupContent(7, "<b>Inizio:</b> ");
                // Uses the same day/month/year, 24-hour pattern that EventItem uses for its start
                // line.
                builder.AddContent(8, evento.start_time.ToString("dd/MM/yyyy HH:mm"));
                builder.AddMarkupContent(9, "<br><b>Fine:</b> ");
                builder.AddContent(10, evento.end_time.ToString("dd/MM/yyyy HH:mm"));
                builder.CloseElement();
                // Sequence numbers 11 to 16 stay fixed whether or not this block runs, so the
                // renderer's diff can still line up the later elements when the place appears or
                // disappears.
                if (evento.place != null)
                {
                    var location = evento.place.location;
                    builder.AddContent(11, "\n    ");
                    builder.OpenElement(12, "p");
                    builder.AddMarkupContent(13, "<b>Luogo:</b> ");
                    builder.AddContent(14, evento.place.name);
                    if (location != null)
                    {
                        builder.AddMarkupContent(15, "<br>");
                        // The parts are joined with plain +, so a null zip, city or country
                        // becomes an empty string instead of an error, and its separators stay in
                        // place.
                        builder.AddContent(16, location.street + ", " + location.zip + " " + location.city + ", " + location.country);
                    }
                    builder.CloseElement();
                }
                builder.AddContent(17, "\n    ");
                builder.OpenElement(18, "p");
                // pre-line shows the line breaks in the description as breaks but still collapses
                // runs of spaces.
                builder.AddAttribute(19, "style", "white-space: pre-line;");
                builder.AddContent(20, evento.description);
                builder.CloseElement();
                builder.AddContent(21, "\n");
                builder.CloseElement();
            }
        }
        /// <summary>
        /// Private, so only BlazorComponent's reflection over non-public properties can set it from
        /// a caller's attribute.
        /// </summary>
        [Parameter] private Event evento { get; set; }
    }
}
