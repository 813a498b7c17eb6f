/*
 * Checks EventService against a Site feed: which event counts as next, that one successful fetch
 * serves every later call, and that a failed fetch is not kept. The last test checks GetMaxText.
 */
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;
using ZendaVik.Model;
using static ZendaVik.Tests.Site;

namespace ZendaVik.Tests
{
    public class EventServiceTests
    {
        [Fact]
        public async Task NextEvent_IsTheFirstInFeedOrderNotYetEnded_InProgressIncluded()
        {
            // Tardi starts in 30 days and Presto in 2, yet id 2 is expected. The next event is the
            // first unfinished one in feed order, not the soonest.
            var later = new Site(Event("1", "Passato", -10, -9), Event("2", "Tardi", 30, 31), Event("3", "Presto", 2, 3));
            Assert.Equal("2", (await later.Service.GetNextEvent()).id);

            // Ora began 0.1 days ago and ends in 0.1 days, so an event in progress still counts as
            // next.
            var inProgress = new Site(Event("1", "Passato", -10, -9), Event("2", "Ora", -0.1, 0.1));
            Assert.Equal("2", (await inProgress.Service.GetNextEvent()).id);
        }

        [Fact]
        public async Task OneFetch_ServesEveryCall()
        {
            var site = new Site(Event("1", "Primo", -10, -9), Event("2", "Secondo", 5, 6));

            Assert.Equal(2, (await site.Service.GetEvents()).Length);
            Assert.Equal("Primo", (await site.Service.GetEvent("1")).name);
            Assert.Null(await site.Service.GetEvent("unknown"));
            Assert.Equal("2", (await site.Service.GetNextEvent()).id);
            // Four calls, including a miss on an unknown id, make a single request.
            Assert.Equal(1, site.Feed.Calls);
        }

        [Fact]
        public async Task EmptyFeed_IsKept_AndNotAskedAgain()
        {
            var site = new Site();

            Assert.Empty(await site.Service.GetEvents());
            Assert.Empty(await site.Service.GetEvents());
            Assert.Equal(1, site.Feed.Calls);
        }

        [Fact]
        public async Task FailedRequest_KeepsNothing_AndTheNextCallAsksAgain()
        {
            var site = new Site(Event("1", "Primo", -10, -9));
            site.Feed.Status = HttpStatusCode.InternalServerError;

            await Assert.ThrowsAsync<HttpRequestException>(() => site.Service.GetEvents());
            site.Feed.Status = HttpStatusCode.OK;
            Assert.Single(await site.Service.GetEvents());
            // Two requests are expected: the 500 response threw and left nothing cached, so the
            // second call fetched again.
            Assert.Equal(2, site.Feed.Calls);
        }

        [Fact]
        public void GetMaxText_LeavesTheLimitAlone_AndCutsLongerToLimitPlusDots()
        {
            Assert.Equal("abcde", "abcde".GetMaxText(5));
            // With a limit of 5, a six-character text gives its first five characters plus three
            // dots, while exactly five characters stay as they are.
            Assert.Equal("abcde...", "abcdef".GetMaxText(5));
        }
    }
}
