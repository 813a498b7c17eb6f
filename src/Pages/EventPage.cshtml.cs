/*
 * Page routed by event id that looks the event up through the shared event service and hands it to
 * a detail component.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Blazor.Components;
using Microsoft.AspNetCore.Blazor.Layouts;
using Microsoft.AspNetCore.Blazor.RenderTree;
using ZendaVik.Shared;
using ZendaVik.Model;

namespace ZendaVik.Pages {
    [RouteAttribute("/events/{eventId}")]
    [LayoutAttribute(typeof(ZendaVik.Shared.MainLayout))]
    public class EventPage : BlazorComponent
    {
        /// <summary>
        /// Passed to the detail component as null both before the lookup finishes and when no event
        /// has the routed id.
        /// </summary>
        private Event evento;
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            base.BuildRenderTree(builder);
            builder.AddMarkupContent(0, "<div class=\"row\">\n    <hr>\n</div>\n");
            builder.OpenComponent<EventDetail>(1);
            builder.AddAttribute(2, "evento", Microsoft.AspNetCore.Blazor.Components.RuntimeHelpers.TypeCheck<Event>(evento));
            builder.CloseComponent();
        }
        [Parameter] private string eventId { get; set; }
        protected override async Task OnParametersSetAsync()
        {
            // Runs again whenever the route id changes, so moving from one event page to another
            // repeats the lookup.
            evento = await service.GetEvent(eventId);
        }
        [Inject] private EventService service { get; set; }
    }
}
