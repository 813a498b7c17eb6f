/*
 * Static page that explains how to support the group, rendered as one card inside a body div. A
 * header fragment carries the title, and a body fragment carries the appeal text, membership
 * steps, payment options and a donation form. It has no parameters, state or lifecycle code, so
 * every render produces the same tree.
 */
using Microsoft.AspNetCore.Blazor.Components;
using Microsoft.AspNetCore.Blazor.Layouts;
using Microsoft.AspNetCore.Blazor.RenderTree;
using ZendaVik.Shared;
using ZendaVik.Model;

namespace ZendaVik.Pages {
    [RouteAttribute("/supportus")]
    [LayoutAttribute(typeof(ZendaVik.Shared.MainLayout))]
    public class SupportUs : BlazorComponent
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            base.BuildRenderTree(builder);
            // The same horizontal rule block that opens the other pages, keeping the spacing under
            // the shared layout consistent.
            builder.AddMarkupContent(0, "<div class=\"row\">\n    <hr>\n</div>\n\n");
            builder.OpenElement(1, "div");
            // Each OpenElement here is paired: the body div opened above closes on the method's
            // last line, after the card closes.
            builder.AddAttribute(2, "id", "body");
            builder.AddContent(3, "\n\n    ");
            // Only CardHeader and CardBody are passed, so the card receives no CardFooter value.
            builder.OpenComponent<ZendaVik.Shared.Card>(4);
            builder.AddAttribute(5, "CardHeader", (Microsoft.AspNetCore.Blazor.RenderFragment)((builder2) => {
                builder2.AddContent(6, "\n            Supporta ZendaVik\n        ");
            }));
            // The body fragment is a series of fixed markup strings, so changing the page text
            // means editing these literals.
            builder.AddAttribute(7, "CardBody", (Microsoft.AspNetCore.Blazor.RenderFragment)((builder2) => {
                builder2.AddContent(8, "\n            \n            ");
                // The inline styles are local to this paragraph and are not shared with any
                // stylesheet.
                builder2.AddMarkupContent(9, "<p style=\"color: #606060;font-family: Helvetica;font-size: 15px;line-height: 150%;text-align: justify;\">Sono passati ormai 12 anni da quando sei pazzi decisero di creare il primo User Group del Sud Italia dedicato a .NET. Da allora i <b>più di 50 eventi</b> organizzati, le <b>migliaia di persone</b> che hanno assistito ai nostri workshops, i <b>tre MVP sfornati</b> dalla nostra community e <b>tutti gli speakers</b> che sono intervenuti agli stessi e ci hanno appoggiato con un calore che quella sera di Febbraio non potevamo neanche lontanamente immaginare, non possono che renderci fieri di tutto il duro lavoro compiuto fino ad ora.<br>\n            <br>\n            Noi in tutto questo ci mettiamo e continuiamo a mettere tutta la passione e l\'impegno che ha portato <b>ZendaVik</b> ad essere una tra le maggiori communities in Italia dedicata al .NET Framework e a tutto quello che gira intorno ad esso, ma purtroppo tutto questo a volte non basta. Un evento ha anche dei costi che non sempre i nostri sponsors riescono a coprire in toto quindi, se vuoi, puoi contribuire e supportare anche tu la nostra e soprattutto la TUA community, anche con un piccolo, piccolissimo contributo. Se per noi questo è importante e ci permetterà di organizzare sempre più eventi, per te questo è un piccolo modo per essere Community.\n            </p>\n \n            ");
                builder2.AddMarkupContent(10, "<p>\n                <b>Diventa socio sostenitore</b>\n                <br></p>");
                builder2.AddMarkupContent(11, "<div style=\"text-align: justify\">Per sostenere le nostre attività e la community ZendaVik, diventa socio sostenitore versando la quota associativa di 30€ ed inviando copia della ricevuta attestante il pagamento all\'indirizzo info@zendavik.example. Segui gli step:</div>\n                ");
                // target _new is a window name, not a reserved keyword, so repeated clicks reuse
                // that same window or tab.
                builder2.AddMarkupContent(12, "<ul>\n                    <li><a href=\"https://goo.gl/forms/YOUR_FORM_ID\" class=\"link\" target=\"_new\">Compila il form online</a> per richiedere l\'ammissione a socio</li>\n                    <li>Riceverai conferma via mail dell\'ammissione a socio</li>\n                    <li>Completa la tua iscrizione versando la quota associativa di 30€</li>\n                </ul>\n                <br>\n                E\' possibile versare la quota associativa di 30€ in due modalità:\n                ");
                // Lists the two ways to pay the fee; the account details are plain text, with no
                // link or form.
                builder2.AddMarkupContent(13, "<ul>\n                    <li>Tramite PAYPAL</li>\n                    <li>Con un bonifico sul seguente c/c:<br>\n                            IBAN: IT 00 X 00000 00000 000000000000<br>\n                            Intestato a: ZENDAVIK DOTNET SOUTH ITALY DEVELOPERS U.G. </li>\n                </ul>\n            <p></p>\n \n            ");
                builder2.AddMarkupContent(14, "<p>\n                <b>Donazione libera</b>\n                <br>\n                </p>");
                // A separate PayPal form for free donations: it posts a hosted button id in hidden
                // fields, uses an image input as the submit control, and opens the result in the
                // same _new window as the membership form.
                builder2.AddMarkupContent(15, "<div style=\"text-align: justify\">\n                        <p>Se invece non intendi versare la quota associativa, ma solo effettuare una donazione, clicca qui:</p>\n                        <form target=\"_new\" method=\"post\" action=\"https://www.paypal.com/cgi-bin/webscr\">\n                        <input value=\"_s-xclick\" name=\"cmd\" type=\"hidden\">\n                        <input value=\"YOUR_PAYPAL_BUTTON_ID\" name=\"hosted_button_id\" type=\"hidden\">\n                        <input alt=\"PayPal è il metodo rapido e sicuro per pagare e farsi pagare online.\" name=\"submit\" border=\"0\" src=\"https://www.paypalobjects.com/it_IT/IT/i/btn/btn_donateCC_LG.gif\" type=\"image\">\n                        <img height=\"1\" width=\"1\" src=\"https://www.paypalobjects.com/it_IT/i/scr/pixel.gif\" border=\"0\">\n                        </form>\n                        <p>&nbsp;</p>\n                        <p>Grazie.<br>Lo staff di ZendaVik</p>\n                </div>\n            <p></p>\n        \n        ");
            }));
            // Closes the card; the trailing text node that follows stays inside the body div.
            builder.CloseComponent();
            builder.AddContent(16, "\n\n        ");
            // Closes the body div from the start, leaving every element in the tree balanced.
            builder.CloseElement();
        }
    }
}
