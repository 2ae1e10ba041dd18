// Stand-in for the BlazorWasmNavigationInterception package: the app only injects this service and calls none of its members.
namespace BlazorWasmNavigationInterception
{
    public class NavigationInterception
    {
    }
}
