// Replacement of the old Microsoft.AspNetCore.Blazor package: the 0.x component base and its
// attributes, over today's ComponentBase. Today's renderer knows only its own [Parameter] and
// [Inject], so BlazorComponent sets the properties that carry the old ones itself, private ones too.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;

namespace Microsoft.AspNetCore.Blazor.Components
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RouteAttribute : Attribute
    {
        public RouteAttribute(string template)
        {
            Template = template;
        }

        public string Template { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ParameterAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class InjectAttribute : Attribute { }

    public static class RuntimeHelpers
    {
        public static T TypeCheck<T>(T value) => value;
    }

    public abstract class BlazorComponent : ComponentBase
    {
        private bool injected;

        [Microsoft.AspNetCore.Components.Inject] private IServiceProvider Services { get; set; }

        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder)
            => BuildRenderTree(new RenderTree.RenderTreeBuilder(builder));

        protected virtual void BuildRenderTree(RenderTree.RenderTreeBuilder builder) { }

        protected override Task OnInitializedAsync() => OnInitAsync();

        protected virtual Task OnInitAsync() => Task.CompletedTask;

        /// <summary>
        /// Injected properties are set here, on the first parameter set. The 0.x package filled
        /// them when it created the component.
        /// </summary>
        public override Task SetParametersAsync(ParameterView parameters)
        {
            if (!injected)
            {
                foreach (var property in Properties<InjectAttribute>())
                {
                    property.SetValue(this, Services.GetRequiredService(property.PropertyType));
                }
                injected = true;
            }
            var declared = Properties<ParameterAttribute>();
            foreach (var parameter in parameters)
            {
                var property = declared.Find(p => p.Name == parameter.Name)
                    ?? throw new InvalidOperationException($"{GetType()} has no parameter named '{parameter.Name}'.");
                property.SetValue(this, parameter.Value);
            }
            return base.SetParametersAsync(ParameterView.Empty);
        }

        private List<PropertyInfo> Properties<TAttribute>() where TAttribute : Attribute
        {
            var found = new List<PropertyInfo>();
            for (var type = GetType(); type != typeof(BlazorComponent); type = type.BaseType)
            {
                foreach (var property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (property.IsDefined(typeof(TAttribute)))
                    {
                        found.Add(property);
                    }
                }
            }
            return found;
        }
    }
}
