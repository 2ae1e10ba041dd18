// Stand-in for the Blazored.Modal package: renders the open modals, apart from the wrapped app so that it is not re-rendered.
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Blazored.Modal
{
    internal sealed class ModalHost : ComponentBase, IDisposable
    {
        [Inject] private IModalService ModalService { get; set; } = default!;

        private ModalService Service => (ModalService)ModalService;

        protected override void OnInitialized() => Service.Changed += OnChanged;

        private void OnChanged() => _ = InvokeAsync(StateHasChanged);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            foreach (var reference in Service.Open)
            {
                builder.OpenComponent<BlazoredModalInstance>(0);
                builder.SetKey(reference);
                builder.AddComponentParameter(1, nameof(BlazoredModalInstance.Reference), reference);
                builder.CloseComponent();
            }
        }

        public void Dispose() => Service.Changed -= OnChanged;
    }
}
