// Replacement of the old Microsoft.AspNetCore.Blazor package: the 0.x render tree builder and
// RenderFragment, handing each call on to today's Blazor builder.
using Microsoft.AspNetCore.Components;
using Current = Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder;
using CurrentFragment = Microsoft.AspNetCore.Components.RenderFragment;

namespace Microsoft.AspNetCore.Blazor
{
    public delegate void RenderFragment(RenderTree.RenderTreeBuilder builder);
}

namespace Microsoft.AspNetCore.Blazor.RenderTree
{
    /// <summary>
    /// Only the overloads these components use are present. The 0.x builder also had others, such
    /// as content of any object and attributes of other value types.
    /// </summary>
    public class RenderTreeBuilder
    {
        internal readonly Current Inner;

        internal RenderTreeBuilder(Current inner)
        {
            Inner = inner;
        }

        internal static CurrentFragment ToCurrent(Blazor.RenderFragment fragment)
            => fragment == null ? null : builder => fragment(new RenderTreeBuilder(builder));

        public void OpenElement(int sequence, string elementName) => Inner.OpenElement(sequence, elementName);

        public void CloseElement() => Inner.CloseElement();

        public void OpenComponent<TComponent>(int sequence) where TComponent : IComponent
            => Inner.OpenComponent<TComponent>(sequence);

        public void CloseComponent() => Inner.CloseComponent();

        public void AddAttribute(int sequence, string name, string value) => Inner.AddAttribute(sequence, name, value);

        public void AddAttribute(int sequence, string name, object value) => Inner.AddAttribute(sequence, name, value);

        public void AddContent(int sequence, string textContent) => Inner.AddContent(sequence, textContent);

        public void AddContent(int sequence, Blazor.RenderFragment fragment) => Inner.AddContent(sequence, ToCurrent(fragment));

        public void AddMarkupContent(int sequence, string markupContent) => Inner.AddMarkupContent(sequence, markupContent);
    }
}
