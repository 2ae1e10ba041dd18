// Stand-in for the Blazored.Modal package: parameters, options, size and registration.
using Blazored.Modal.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Blazored.Modal
{
    /// <summary>Parameters handed to the component shown in a modal, by parameter name.</summary>
    public class ModalParameters
    {
        internal Dictionary<string, object> Values { get; } = new();

        public void Add(string parameterName, object value) => Values[parameterName] = value;
    }

    public enum ModalSize
    {
        Automatic,
        Large
    }

    public class ModalOptions
    {
        public bool DisableBackgroundCancel { get; set; }
        public bool HideHeader { get; set; }
        public bool HideCloseButton { get; set; }
        public ModalSize Size { get; set; }
    }

    public static class ModalServiceCollectionExtensions
    {
        /// <summary>Registers one modal service per app; a second call changes nothing.</summary>
        public static IServiceCollection AddBlazoredModal(this IServiceCollection services)
        {
            services.TryAddScoped<IModalService, ModalService>();
            return services;
        }
    }
}
