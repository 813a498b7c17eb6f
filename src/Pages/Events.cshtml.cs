/*
 * Lists all events: on init it asks the event service for the array, shows a loading note until it
 * arrives, then renders one item component per event with a rule after each.
 */
using System;
using Microsoft.AspNetCore.Blazor.Components;
using Microsoft.AspNetCore.Blazor.Layouts;
using Microsoft.AspNetCore.Blazor.RenderTree;
using ZendaVik.Shared;
using ZendaVik.Model;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Blazor;

namespace ZendaVik.Pages {
    [RouteAttribute("/events")]
    [LayoutAttribute(typeof(ZendaVik.Shared.MainLayout))]
    public class Events : BlazorComponent
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            base.BuildRenderTree(builder);
            builder.AddMarkupContent(0, "<div class=\"row\">\n    <hr>\n</div>\n");
            builder.AddMarkupContent(1, "<div class=\"text-left\">\n    <h3>ZendaVik Events</h3>\n</div>\n");
            builder.AddMarkupContent(2, "<div class=\"row\">\n    <hr>\n</div>\n\n");
            // Null only before OnInitAsync finishes; the framework re-renders once that task
            // completes, replacing the loading note. An empty array shows just the header.
            if (eventi == null)
            {
                builder.AddContent(3, "    ");
                builder.AddMarkupContent(4, "<p><em>Loading...</em></p>\n");
            }
            else
            {
                // Sequence numbers repeat on each pass of the loop because they mark source
                // positions, which the diff uses to match frames between renders.
                foreach (var evento in eventi) {
                    builder.AddContent(5, "        ");
                    builder.OpenComponent<EventItem>(6);
                    builder.AddAttribute(7, "evento", Microsoft.AspNetCore.Blazor.Components.RuntimeHelpers.TypeCheck<Event>(evento));
                    builder.CloseComponent();
                    builder.AddContent(8, "\n        ");
                    builder.AddMarkupContent(9, "<div class=\"row\">\n            <hr>\n        </div>\n");
                }
            }
        }
        public Event[] eventi { get; set; }
        protected override async Task OnInitAsync()
        {
            eventi = await service.GetEvents();
        }
        [Inject] private EventService service { get; set; }
    }
}
