using Blazored.LocalStorage;
using Blazored.Modal;
using Bunit;
using CloudDriveWasm.Client;
using CloudDriveWasm.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using BlazorWasmNavigationInterception;

namespace CloudDriveWasm.Tests;

/// <summary>
/// A bunit context holding the app's services as Program.Main registers them, with the real
/// CloudDriveService signed in to the stand-in. Components render inside the modal host, as App does.
/// </summary>
public class AppTestContext : BunitContext
{
    public CloudDriveService Service { get; }
    public string User { get; }

    public AppTestContext(CloudDriveService service, string user)
    {
        Service = service;
        User = user;
        JSInterop.Mode = JSRuntimeMode.Loose;
        // Renders wait on real calls to the stand-in, which take longer on a busy machine.
        DefaultWaitTimeout = TimeSpan.FromSeconds(30);
        Services.AddServiceExtensions();
        Services.AddSingleton(service);
        Services.AddBlazoredLocalStorage();
        Services.AddBlazoredModal();
        Services.AddScoped<NavigationInterception>();
        Services.AddScoped<ToastService>();
        Services.AddLocalization();
        typeof(Program).GetProperty(nameof(Program.L))!.SetValue(null, Services.GetRequiredService<IStringLocalizer<MainLayout>>());
    }

    public static async Task<AppTestContext> SignedIn(StandInFixture standIn)
    {
        var (service, user, _) = await standIn.SignIn();
        Program.AccountStatus = new Data.AccountStatus();
        await Program.AccountStatus.Update(service);
        return new AppTestContext(service, user);
    }

    /// <summary>Renders TComponent inside the modal host, so the dialogs it opens render too.</summary>
    public IRenderedComponent<CascadingBlazoredModal> RenderInModalHost<TComponent>(params (string name, object value)[] parameters) where TComponent : IComponent
    {
        return Render<CascadingBlazoredModal>(p => p.Add(m => m.ChildContent, b =>
        {
            b.OpenComponent<TComponent>(0);
            foreach (var (name, value) in parameters)
                b.AddAttribute(1, name, value);
            b.CloseComponent();
        }));
    }
}
