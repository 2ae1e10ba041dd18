// Stand-in for the Blazored.Modal package: the modal service, an open modal and its result.
using Microsoft.AspNetCore.Components;

namespace Blazored.Modal.Services
{
    /// <summary>
    /// Blazored.Modal's IModalService also has Show overloads without parameters or a title; this
    /// stub has only this one.
    /// </summary>
    public interface IModalService
    {
        /// <summary>Opens TComponent in a modal; the reference's Result completes when it closes.</summary>
        ModalReference Show<TComponent>(string title, ModalParameters parameters, ModalOptions? options = null)
            where TComponent : IComponent;
    }

    internal sealed class ModalService : IModalService
    {
        internal List<ModalReference> Open { get; } = new();

        internal event Action? Changed;

        public ModalReference Show<TComponent>(string title, ModalParameters parameters, ModalOptions? options = null)
            where TComponent : IComponent
        {
            var reference = new ModalReference(this, typeof(TComponent), title, parameters ?? new ModalParameters(), options ?? new ModalOptions());
            Open.Add(reference);
            Changed?.Invoke();
            return reference;
        }

        internal void Close(ModalReference reference, ModalResult result)
        {
            if (!Open.Remove(reference))
                return;
            Changed?.Invoke();
            reference.Completion.TrySetResult(result);
        }
    }

    /// <summary>
    /// Unlike Blazored.Modal's modal reference, this one has no public Close, so only the service
    /// can close it.
    /// </summary>
    public class ModalReference
    {
        internal ModalReference(ModalService service, Type componentType, string title, ModalParameters parameters, ModalOptions options)
        {
            Service = service;
            ComponentType = componentType;
            Title = title;
            Parameters = parameters;
            Options = options;
        }

        internal ModalService Service { get; }
        internal Type ComponentType { get; }
        internal string Title { get; }
        internal ModalParameters Parameters { get; }
        internal ModalOptions Options { get; }
        internal TaskCompletionSource<ModalResult> Completion { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);

        public Task<ModalResult> Result => Completion.Task;
    }

    public class ModalResult
    {
        private ModalResult(object? data, bool cancelled)
        {
            Data = data;
            Cancelled = cancelled;
        }

        public object? Data { get; }
        public bool Cancelled { get; }

        public static ModalResult Ok<T>(T data) => new(data, false);
        public static ModalResult Cancel() => new(null, true);
    }
}
