/*
 * Plain data for one carousel slide: its heading, short text, and a link's label and target.
 */
namespace ZendaVik.Model 
{
    public class CarouselItem 
    {
        public string Title {get;set;}
        public string Description {get;set;}
        public string LinkText {get;set;}
        public string LinkHref {get;set;}
    }
}
