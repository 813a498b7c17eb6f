// Replacement of the old Microsoft.AspNetCore.Blazor package: the 0.x layout attribute and the base
// of layouts, whose Body the Router fills with the page.
using System;
using Microsoft.AspNetCore.Blazor.Components;

namespace Microsoft.AspNetCore.Blazor.Layouts
{
    [AttributeUsage(AttributeTargets.Class)]
    public class LayoutAttribute : Attribute
    {
        public LayoutAttribute(Type layoutType)
        {
            LayoutType = layoutType;
        }

        public Type LayoutType { get; }
    }

    public abstract class BlazorLayoutComponent : BlazorComponent
    {
        [Parameter] protected RenderFragment Body { get; set; }
    }
}
