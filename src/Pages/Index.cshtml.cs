/*
 * Home page: on init it finds the next event and builds the carousel slides, then renders the
 * carousel, two cards pointing to the newsletter and support pages, and an about section. The
 * slide array is set in OnInitAsync but read in BuildRenderTree, so a render that happens while
 * the request is pending passes a null array to the carousel. The slides appear once the init task
 * completes and the page re-renders.
 */
using Microsoft.AspNetCore.Blazor.Components;
using Microsoft.AspNetCore.Blazor.Layouts;
using Microsoft.AspNetCore.Blazor.RenderTree;
using ZendaVik.Shared;
using System.Threading.Tasks;
using ZendaVik.Model;
using System;
using System.Collections.Generic;

namespace ZendaVik.Pages {
    [RouteAttribute("/")]
    [LayoutAttribute(typeof(ZendaVik.Shared.MainLayout))]
    public class Index : BlazorComponent
    {
        /// <summary>
        /// Set only in OnInitAsync and used there to build the first slide; null when every listed
        /// event has ended.
        /// </summary>
        private Event nextEvent;
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            base.BuildRenderTree(builder);
            builder.OpenComponent<ZendaVik.Shared.Carousel>(0);
            builder.AddAttribute(1, "Items", Microsoft.AspNetCore.Blazor.Components.RuntimeHelpers.TypeCheck<CarouselItem[]>(CarouselItems));
            builder.CloseComponent();
            builder.AddContent(2, "\n\n");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "card-deck");
            builder.AddContent(5, "\n");
            builder.OpenComponent<ZendaVik.Shared.Card>(6);
            // Header, body and footer are passed as render fragments, and the card component
            // decides where to draw each one.
            builder.AddAttribute(7, "CardHeader", (Microsoft.AspNetCore.Blazor.RenderFragment)((builder2) => {
                builder2.AddContent(8, "\n        ZendaVik Newsletter\n    ");
            }));
            builder.AddAttribute(9, "CardBody", (Microsoft.AspNetCore.Blazor.RenderFragment)((builder2) => {
                builder2.AddContent(10, "\n    Vuoi ricevere tutte le novità sugli eventi organizzati da ZendaVik in Puglia e Basilicata? Iscriviti alla newsletter! \n    ");
            }));
            builder.AddAttribute(11, "CardFooter", (Microsoft.AspNetCore.Blazor.RenderFragment)((builder2) => {
                builder2.AddContent(12, "\n        ");
                // Relative link resolved against the page base, landing on the route declared by
                // the newsletter page.
                builder2.AddMarkupContent(13, "<a href=\"newsletter\" class=\"btn btn-primary\">ISCRIVITI</a>\n    ");
            }));
            builder.CloseComponent();
            builder.AddContent(14, "\n\n");
            builder.OpenComponent<ZendaVik.Shared.Card>(15);
            builder.AddAttribute(16, "CardHeader", (Microsoft.AspNetCore.Blazor.RenderFragment)((builder2) => {
                builder2.AddContent(17, "\n        Iscrizioni 2019\n    ");
            }));
            builder.AddAttribute(18, "CardBody", (Microsoft.AspNetCore.Blazor.RenderFragment)((builder2) => {
                builder2.AddContent(19, "\n        ZendaVik è attiva dal 2006 con l\'obiettivo di realizzare eventi tecnici, sviluppare le competenze locali e creare una fitta rete di sviluppatori ed aziende in grado di crescere e collaborare tra loro. Per sostenere le nostre attività e la community ZendaVik, diventa socio sostenitore versando la quota associativa di 30€ ed inviando copia della ricevuta attestante il pagamento all\'indirizzo info@zendavik.example.\n    ");
            }));
            builder.AddAttribute(20, "CardFooter", (Microsoft.AspNetCore.Blazor.RenderFragment)((builder2) => {
                builder2.AddContent(21, "\n        ");
                builder2.AddMarkupContent(22, "<a href=\"supportus\" class=\"btn btn-primary\">SUPPORTACI</a>\n    ");
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(23, "\n\n\n");
            // Closes the card-deck div opened above; OpenElement and CloseElement calls must pair
            // or the render tree is malformed.
            builder.CloseElement();
            builder.AddMarkupContent(24, "\n\n<hr class=\"featurette-divider\">\n\n");
            // The id whoweare is the anchor that the last carousel slide links to with #whoweare.
            builder.AddMarkupContent(25, "<div id=\"whoweare\" class=\"row featurette text-right\">\n    <div class=\"col-md-7\">\n    <h2>Chi siamo</h2>\n    <p class=\"lead\">ZendaVik è il primo user group del sud Italia dedicato al Microsoft .NET Framework. Costituitosi ufficialmente il 22 Febbraio 2006, ha come scopo quello di riunire gli appassionati di questa tecnologia residenti nel sud Italia. <br>\n        <br>Ecco perchè ZendaVik: Dot Net South Italy Developers.\n        <br>\n        <br>ZendaVik ha come obiettivo principale l\'organizzazione di eventi, meeting o semplici discussioni di carattere tecnico finalizzati alla crescita professionale dei propri iscritti partendo dalla condivisione delle esperienze.<br>\n        <br>ZendaVik nasce da un gruppo di professionisti appassionati di .NET. E\' aperto a chiunque voglia farne parte. ZendaVik.example è il sito ufficiale del gruppo, un aggregatore di informazioni come punto di incontro per gli iscritti.</p>\n    </div>\n    <div class=\"col-md-5\">\n    <img class=\"featurette-image img-fluid mx-auto\" src=\"images/people-500x500.jpg\" alt=\"ZendaVik Meetup\">\n    </div>\n</div>");
        }
        /// <summary>
        /// Private and filled once by OnInitAsync; it holds three slides, or four when a next event
        /// exists.
        /// </summary>
        private CarouselItem[] CarouselItems {get;set;}
        [Inject]
        private EventService service { get; set; }
        protected override async Task OnInitAsync()
        {
            // Returns the first listed event whose end time is not yet past, or null when there is
            // none.
            nextEvent = await service.GetNextEvent();
            var items = new List<CarouselItem>();
            if (nextEvent != null)
            {
                // The event slide goes first, and its link follows the events/{eventId} route of
                // the event page, so id 42 gives events/42. GetMaxText caps the description at 200
                // characters plus an ellipsis and leaves a null description null, since an
                // extension method called on null does not throw.
                items.Add(new CarouselItem
                { 
                    Title = nextEvent.name,
                    Description = nextEvent.description.GetMaxText(200),
                    LinkText = "MAGGIORI INFORMAZIONI",
                    LinkHref = "events/" + nextEvent.id
                });
            }
            // The remaining slides are fixed and always added, in this order, after the optional
            // event slide.
            items.Add(new CarouselItem
            {
                Title = "Newsletter",
                Description = "Vuoi ricevere tutte le novità sugli eventi organizzati da ZendaVik in Puglia e Basilicata? Iscriviti alla newsletter!",
                LinkText = "Iscriviti",
                LinkHref = "newsletter"
            });
            items.Add(new CarouselItem
            {
                Title = "Iscrizioni 2019",
                Description = "Sostieni le attività di ZendaVik",
                LinkText = "SUPPORTACI",
                LinkHref = "supportus"
            });
            // Its link jumps to the about section on this page rather than to another route.
            items.Add(new CarouselItem
            {
                Title = "Chi Siamo",
                Description = "ZendaVik nasce da un gruppo di professionisti appassionati di .NET. E' aperto a chiunque voglia farne parte.",
                LinkText = "CHI SIAMO",
                LinkHref = "#whoweare"                
            });
            CarouselItems = items.ToArray();
        }
    }
}
