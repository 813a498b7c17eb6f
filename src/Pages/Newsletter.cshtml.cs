/*
 * Static newsletter page that renders a Mailchimp embedded signup form inside a card: the
 * stylesheet and style overrides come first, then the form element wrapping the card. The card's
 * header, body and footer fragments hold the title, the input fields with a consent checkbox, and
 * the hidden field plus the submit button. There is no state or lifecycle code; submitting is a
 * plain HTML form post handled by the browser, not by the component.
 */
using Microsoft.AspNetCore.Blazor.Components;
using Microsoft.AspNetCore.Blazor.Layouts;
using Microsoft.AspNetCore.Blazor.RenderTree;
using ZendaVik.Shared;
using ZendaVik.Model;

namespace ZendaVik.Pages {
    [RouteAttribute("/newsletter")]
    [LayoutAttribute(typeof(ZendaVik.Shared.MainLayout))]
    public class Newsletter : BlazorComponent
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            base.BuildRenderTree(builder);
            // The stylesheet link sits in page content rather than the document head, so it
            // applies only while this page's markup is in the document.
            builder.AddMarkupContent(0, "<div class=\"row\">\n<hr>\n</div>\n\n\n<link href=\"//cdn-images.mailchimp.com/embedcode/classic-10_7.css\" rel=\"stylesheet\" type=\"text/css\">\n");
            builder.AddMarkupContent(1, "<style type=\"text/css\">\n\t#mc_embed_signup{ background: rgba(0, 0, 0, 0); clear:left; font:14px Helvetica,Arial,sans-serif; }\n\t/* Add your own Mailchimp form style overrides in your site stylesheet or in this style block.\n\t   We recommend moving this block and the preceding CSS link to the HEAD of your HTML file. */\n</style>\n");
            // These rules target ids and classes used in the card body markup below, such as the
            // consent row and the checkbox inputs.
            builder.AddMarkupContent(2, "<style type=\"text/css\">\n\t#mc-embedded-subscribe-form input[type=checkbox]{display: inline; width: auto;margin-right: 10px;}\n\t#mergeRow-gdpr {margin-top: 20px;}\n\t#mergeRow-gdpr fieldset label {font-weight: normal;}\n\t#mc-embedded-subscribe-form .mc_fieldset{border:none;min-height: 0px;padding-bottom:0px;}\n</style>\n");
            builder.OpenElement(3, "div");
            // mc_embed_signup is the id that the first style block styles.
            builder.AddAttribute(4, "id", "mc_embed_signup");
            builder.AddContent(5, "\n");
            // Because the card is a child of this form, any fields it draws from its fragments
            // fall inside the form and post together.
            builder.OpenElement(6, "form");
            builder.AddAttribute(7, "action", "https://zendavik.us7.list-manage.com/subscribe/post?u=YOUR_MAILCHIMP_USER_ID&id=YOUR_MAILCHIMP_LIST_ID");
            builder.AddAttribute(8, "method", "post");
            builder.AddAttribute(9, "id", "mc-embedded-subscribe-form");
            builder.AddAttribute(10, "name", "mc-embedded-subscribe-form");
            builder.AddAttribute(11, "class", "validate");
            // target _blank sends the response to a new tab, so this page stays in place after
            // submitting.
            builder.AddAttribute(12, "target", "_blank");
            // novalidate turns off the browser's built-in checks, such as the type=email format
            // check on the address field.
            builder.AddAttribute(13, "novalidate", "");
            builder.AddContent(14, "\n\n");
            builder.OpenComponent<ZendaVik.Shared.Card>(15);
            builder.AddAttribute(16, "CardHeader", (Microsoft.AspNetCore.Blazor.RenderFragment)((builder2) => {
                builder2.AddContent(17, "\n        Iscriviti alla nostra newsletter\n    ");
            }));
            builder.AddAttribute(18, "CardBody", (Microsoft.AspNetCore.Blazor.RenderFragment)((builder2) => {
                builder2.AddContent(19, "\n\n    ");
                // The field names EMAIL, FNAME and LNAME and the gdpr checkbox name are the keys
                // the form posts, so renaming them changes what is submitted.
                builder2.AddMarkupContent(20, "<div id=\"mc_embed_signup_scroll\">\n<div class=\"indicates-required\"><span class=\"asterisk\">*</span> indica campi obbligatori</div>\n<div class=\"mc-field-group\">\n\t<label for=\"mce-EMAIL\">Email Address  <span class=\"asterisk\">*</span>\n</label>\n\t<input type=\"email\" value=\"\" name=\"EMAIL\" class=\"required email\" id=\"mce-EMAIL\">\n</div>\n<div class=\"mc-field-group\">\n\t<label for=\"mce-FNAME\">First Name </label>\n\t<input type=\"text\" value=\"\" name=\"FNAME\" class=\"\" id=\"mce-FNAME\">\n</div>\n<div class=\"mc-field-group\">\n\t<label for=\"mce-LNAME\">Last Name </label>\n\t<input type=\"text\" value=\"\" name=\"LNAME\" class=\"\" id=\"mce-LNAME\">\n</div>\n<div id=\"mergeRow-gdpr\" class=\"mergeRow gdpr-mergeRow content__gdprBlock mc-field-group\">\n    <div class=\"content__gdpr\">\n        <label>Autorizzazioni</label>\n        <p>ZendaVik utilizzerà le informazioni fornite per restare in contatto con te e fornire aggiornamenti sulle nostre attività. Seleziona la modalità preferita di contatto:</p>\n        <fieldset class=\"mc_fieldset gdprRequired mc-field-group\" name=\"interestgroup_field\">\n\t\t<label class=\"checkbox subfield\" for=\"gdpr_2773\"><input type=\"checkbox\" id=\"gdpr_2773\" name=\"gdpr[2773]\" value=\"Y\" class=\"av-checkbox gdpr\"><span>Email</span> </label>\n        </fieldset>\n        <p>Puoi cambiare idea in ogni momento cliccando il link, riportato in basso in ogni e-mail, per cancellare la tua registrazione oppure contattandoci all\'indirizzo info@zendavik.example. Tratteremo le tue informazioni con rispetto. Per maggiori informazioni visita il nostro sito web. Cliccando sul link qui riportato, accetti il trattamento dei dati in conformità a quanto sopra riportato.</p>\n    </div>\n    <div class=\"content__gdprLegal\">\n        <p>We use Mailchimp as our marketing platform. By clicking below to subscribe, you acknowledge that your information will be transferred to Mailchimp for processing. <a href=\"https://mailchimp.com/legal/\" target=\"_blank\">Learn more about Mailchimp\'s privacy practices here.</a></p>\n    </div>\n</div>\n\t<div id=\"mce-responses\" class=\"clear\">\n\t\t<div class=\"response\" id=\"mce-error-response\" style=\"display:none\"></div>\n\t\t<div class=\"response\" id=\"mce-success-response\" style=\"display:none\"></div>\n\t</div>    \n    </div>\n    ");
            }));
            builder.AddAttribute(21, "CardFooter", (Microsoft.AspNetCore.Blazor.RenderFragment)((builder2) => {
                builder2.AddMarkupContent(22, "\n    \n    ");
                // This input sits off-screen, is hidden from assistive technology and is skipped
                // by tab, so people leave it empty, yet it is still posted with the form.
                builder2.AddMarkupContent(23, "<div style=\"position: absolute; left: -5000px;\" aria-hidden=\"true\"><input type=\"text\" name=\"b_YOUR_MAILCHIMP_USER_ID_YOUR_MAILCHIMP_LIST_ID\" tabindex=\"-1\" value=\"\"></div>\n    ");
                // The only submit control, rendered by the footer fragment inside the form that
                // holds the card.
                builder2.AddMarkupContent(24, "<div class=\"clear\"><input type=\"submit\" value=\"Subscribe\" name=\"subscribe\" id=\"mc-embedded-subscribe\" class=\"button\"></div>\n\n\n    ");
            }));
            builder.CloseComponent();
            builder.AddContent(25, "\n\n");
            // Closes the form; the next call closes the mc_embed_signup div, matching the two
            // OpenElement calls in reverse order.
            builder.CloseElement();
            builder.AddContent(26, "\n");
            builder.CloseElement();
        }
    }
}
