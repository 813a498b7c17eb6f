/*
 * Renders whole pages through Site at a given path and checks the HTML with counts and regular
 * expressions. Each test builds its own feed with Site.Event, whose day offsets from now decide
 * which events are past and which are upcoming.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;
using static ZendaVik.Tests.Site;

namespace ZendaVik.Tests
{
    public class PageTests
    {
        /// <summary>
        /// Regex.Escape makes the text match literally, and Matches counts hits that do not
        /// overlap.
        /// </summary>
        private static int Count(string html, string text) => Regex.Matches(html, Regex.Escape(text)).Count;

        // The renderer writes the pages' line breaks as &#xA;: drop the white space between tags.
        private static string Flat(string html) => Regex.Replace(html.Replace("&#xA;", "\n"), ">\\s+<", "><").Replace("\n", " ");

        [Fact]
        public async Task Home_LeadsWithNextEvent_ThenFixedSlides_AndBothCards()
        {
            // Prossimo starts in 5 days and has a 250-character description, so its slide is
            // expected to show the first 200 characters followed by "...".
            var site = new Site(Event("1", "Passato", -10, -9), Event("2", "Prossimo", 5, 5.1, new string('x', 250)));
            var html = await site.Render("");

            // There are three fixed slides plus one for the next event. The counted text also
            // matches "carousel-item active", because it stops before the closing quote.
            Assert.Equal(4, Count(html, "class=\"carousel-item"));
            // Flat turns line breaks into spaces because . in these patterns does not match a
            // newline.
            Assert.Matches("carousel-item active.*?<h1>Prossimo</h1><p>" + new string('x', 200) + "\\.\\.\\.</p>.*?href=\"events/2\"[^>]*>MAGGIORI INFORMAZIONI", Flat(html));
            Assert.Contains("ZendaVik Newsletter", html);
            Assert.Contains("href=\"supportus\" class=\"btn btn-primary\">SUPPORTACI", html);
            Assert.Contains("id=\"whoweare\"", html);
        }

        [Fact]
        public async Task Home_WithoutUpcomingEvent_HasOnlyTheThreeFixedSlides()
        {
            // The only event ended 9 days ago, so there is no next event and no slide for it.
            var html = await new Site(Event("1", "Passato", -10, -9)).Render("");

            Assert.Equal(3, Count(html, "class=\"carousel-item"));
            Assert.DoesNotContain("Passato", html);
        }

        [Fact]
        public async Task Events_ListsOneItemPerEvent_InFeedOrder()
        {
            // The feed order 3, 1, 2 follows neither id nor date, so the expected order shows that
            // the list keeps the feed's order.
            var html = await new Site(Event("3", "Terzo", 30, 31), Event("1", "Primo", -10, -9), Event("2", "Secondo", 5, 6)).Render("events");

            Assert.Equal(3, Count(html, "class=\"event-item\""));
            Assert.Matches("href=\"events/3\">Terzo<.*href=\"events/1\">Primo<.*href=\"events/2\">Secondo<", Flat(html));
            // The absence of Loading... means the HTML was taken after the events had arrived.
            Assert.DoesNotContain("Loading...", html);
            Assert.Contains("navbar", html);
        }

        [Fact]
        public async Task EventPage_ShowsThatEventsDetail()
        {
            var html = await new Site(Event("1", "Primo", -10, -9), Event("2", "Secondo", 5, 6, "Tutta la descrizione")).Render("events/2");

            Assert.Matches("class=\"event-detail\"><h3>Secondo</h3>.*Sala 2.*Via 2, 70100 Bari, Italy.*Tutta la descrizione", Flat(html));
            Assert.DoesNotContain("Primo", html);
        }

        [Fact]
        public async Task EventPage_WithUnknownId_ShowsLayoutAndEmptyDetail()
        {
            var html = await new Site(Event("1", "Primo", -10, -9)).Render("events/unknown");

            Assert.Contains("navbar", html);
            // EventDetail adds nothing when it gets no event, so only the layout is left.
            Assert.DoesNotContain("event-detail", html);
        }

        [Fact]
        public async Task Newsletter_FormPostsToTheList()
        {
            var html = await new Site().Render("newsletter");

            // &amp; is how & is encoded inside the rendered attribute.
            Assert.Contains("action=\"https://zendavik.us7.list-manage.com/subscribe/post?u=YOUR_MAILCHIMP_USER_ID&amp;id=YOUR_MAILCHIMP_LIST_ID\"", html);
            Assert.Matches("id=\"mc-embedded-subscribe-form\".*class=\"card\".*name=\"EMAIL\".*id=\"mc-embedded-subscribe\".*</form>", Flat(html));
        }

        [Fact]
        public async Task SupportUs_HasThePayPalDonationForm()
        {
            var html = await new Site().Render("supportus");

            Assert.Contains("Supporta ZendaVik", html);
            Assert.Contains("action=\"https://www.paypal.com/cgi-bin/webscr\"", html);
        }
    }
}
