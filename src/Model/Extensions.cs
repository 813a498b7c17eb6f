/*
 * Shortens text past a limit and appends an ellipsis, so "abcdef" with limit 3 becomes "abc...";
 * null passes through.
 */
namespace ZendaVik.Model
{
    public static class Extensions 
    {
        public static string GetMaxText(this string text, int maxSize)
        {
            if(text != null && text.Length > maxSize)
            {
                return text.Substring(0, maxSize) + "...";
            }
            return text;
        }
    }
}
