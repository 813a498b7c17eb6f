/*
 * Fetches the event list once over HTTP, keeps it in memory, and answers lookups by id or by end
 * time from that copy.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Blazor;

namespace ZendaVik.Model 
{
    public class EventService
    {
        private Event[] eventi {get;set;}
        private HttpClient http {get;set;}
        public EventService(HttpClient httpInstance)
        {
            http = httpInstance;
        }
        
        public async Task<Event[]> GetEvents() 
        {
            // A null cache triggers the request; if the response has no data the cache stays null
            // and the next call requests again.
            if(eventi == null)
            {
                var url = "zendavik/events?access_token=YOUR_FACEBOOK_ACCESS_TOKEN";
                var resp = await http.GetJsonAsync<EventResponse>(url);
                eventi = resp.data;
            }
            return eventi;
        }

        public async Task<Event> GetEvent(string eventId){
            var eventi = await GetEvents();
            return eventi.FirstOrDefault(e=>e.id == eventId);
        }
        
        public async Task<Event> GetNextEvent(){
            var eventi = await GetEvents();
            // Picks the first listed event that has not ended, in response order, which is not
            // necessarily the soonest.
            return eventi.FirstOrDefault(e=>DateTime.Now <= e.end_time);
        }
    }
}
