/*
 * Edits a ProxyInfo object supplied by the parent, binding each control straight back into its
 * properties. The proxy type select chooses whether the host, port and credential rows appear at
 * all. A local useAuth flag, seeded once from the existing user name, enables or disables the
 * credential inputs. Turning that flag off also clears the stored credentials.
 */
using CloudDriveSrv.Protos;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;

namespace CloudDriveWasm.Pages
{
    public class ProxySetting : ComponentBase
    {
        /// <summary>
        /// Shared inline style for the host/port and authentication rows, centering their controls
        /// on one horizontal line.
        /// </summary>
        private const string RowStyle = "display: flex; justify-content: center; align-items: center;";

        /// <summary>
        /// The strings come from the CloudAPIConfig resource set, not from a set keyed to this
        /// component.
        /// </summary>
        [Inject]
        private IStringLocalizer<CloudAPIConfig> L { get; set; }

        /// <summary>
        /// Every binder below writes straight into this object, so edits land in the instance the
        /// parent passed in.
        /// </summary>
        [Parameter]
        public ProxyInfo proxyInfo { get; set; }

        /// <summary>
        /// Drives the checkbox and the disabled state of both credential inputs; set from the data
        /// only in OnInitialized and changed afterwards only by OnUseAuthChanged.
        /// </summary>
        private bool useAuth;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");

            // Proxy type selector
            builder.OpenElement(1, "select");
            builder.AddAttribute(2, "style", "font-size:small;");
            builder.AddAttribute(3, "class", "form-control");
            // The select value is the enum formatted as text; the binder on change converts the
            // chosen option text back to ProxyType and stores it in proxyInfo.ProxyType.
            builder.AddAttribute(4, "value", BindConverter.FormatValue(proxyInfo.ProxyType));
            builder.AddAttribute(5, "onchange", EventCallback.Factory.CreateBinder<ProxyType>(this, value => proxyInfo.ProxyType = value, proxyInfo.ProxyType));
            // Tells the renderer that the change handler above updates the value attribute, the
            // usual pairing for two-way binding.
            builder.SetUpdatesAttributeName("value");
            builder.OpenElement(6, "option");
            builder.AddAttribute(7, "value", ProxyType.System);
            builder.AddContent(8, L["OS Setting"].Value);
            builder.CloseElement();
            builder.AddMarkupContent(9, "\n        ");
            builder.OpenElement(10, "option");
            builder.AddAttribute(11, "value", ProxyType.Noproxy);
            builder.AddContent(12, L["No Proxy"].Value);
            builder.CloseElement();
            builder.AddMarkupContent(13, "\n        ");
            builder.OpenElement(14, "option");
            builder.AddAttribute(15, "value", ProxyType.Http);
            builder.AddContent(16, L["Http"].Value);
            builder.CloseElement();
            builder.AddMarkupContent(17, "\n        ");
            builder.OpenElement(18, "option");
            builder.AddAttribute(19, "value", ProxyType.Socks5);
            builder.AddContent(20, L["Socks5"].Value);
            builder.CloseElement();
            builder.CloseElement();

            // Host, port and credentials appear only for Http and Socks5. Switching to System or
            // Noproxy hides them but leaves Host, Port, Username and Password as they were.
            if (proxyInfo.ProxyType == ProxyType.Http || proxyInfo.ProxyType == ProxyType.Socks5)
            {
                // Host and port
                builder.OpenElement(21, "div");
                builder.AddAttribute(22, "style", RowStyle);
                builder.OpenElement(23, "span");
                builder.AddAttribute(24, "style", "margin-right: 10px;");
                // Shows the scheme prefix for the chosen type before the host field.
                builder.AddContent(25, proxyTypeString());
                builder.CloseElement();
                builder.AddMarkupContent(26, "\n            ");
                builder.OpenElement(27, "input");
                builder.AddAttribute(28, "id", "host");
                builder.AddAttribute(29, "style", "font-size: small; margin-right: 10px; width: 60%");
                builder.AddAttribute(30, "class", "form-control");
                builder.AddAttribute(31, "placeholder", L["host"].Value);
                builder.AddAttribute(32, "value", BindConverter.FormatValue(proxyInfo.Host));
                builder.AddAttribute(33, "onchange", EventCallback.Factory.CreateBinder(this, value => proxyInfo.Host = value, proxyInfo.Host));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.AddMarkupContent(34, "\n            ");
                builder.OpenElement(35, "span");
                builder.AddAttribute(36, "style", "width: 10%");
                builder.AddContent(37, L["port"].Value);
                builder.AddContent(38, ":");
                builder.CloseElement();
                builder.AddMarkupContent(39, "\n            ");
                builder.OpenElement(40, "input");
                builder.AddAttribute(41, "id", "port");
                builder.AddAttribute(42, "style", "font-size: small; width: 30%");
                builder.AddAttribute(43, "class", "form-control");
                builder.AddAttribute(44, "placeholder", L["port"].Value);
                builder.AddAttribute(45, "value", BindConverter.FormatValue(proxyInfo.Port));
                // The port binds as uint, so the text box content is converted to an unsigned
                // number before it reaches proxyInfo.Port.
                builder.AddAttribute(46, "onchange", EventCallback.Factory.CreateBinder<uint>(this, value => proxyInfo.Port = value, proxyInfo.Port));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(47, "\n        ");

                // Authentication
                builder.OpenElement(48, "div");
                builder.AddAttribute(49, "style", RowStyle);
                builder.OpenElement(50, "input");
                builder.AddAttribute(51, "id", "useAuth");
                builder.AddAttribute(52, "type", "checkbox");
                // Uses a plain change handler instead of a binder because unchecking must also
                // clear the stored credentials.
                builder.AddAttribute(53, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, OnUseAuthChanged));
                builder.AddAttribute(54, "checked", useAuth);
                builder.CloseElement();
                builder.AddMarkupContent(55, "\n            ");
                builder.OpenElement(56, "input");
                builder.AddAttribute(57, "id", "username");
                builder.AddAttribute(58, "style", "font-size: small; margin-right: 10px;");
                builder.AddAttribute(59, "class", "form-control");
                // Both credential inputs keep showing the current values but stay disabled until
                // useAuth is true.
                builder.AddAttribute(60, "disabled", !useAuth);
                builder.AddAttribute(61, "placeholder", L["UserName"].Value);
                builder.AddAttribute(62, "value", BindConverter.FormatValue(proxyInfo.Username));
                builder.AddAttribute(63, "onchange", EventCallback.Factory.CreateBinder(this, value => proxyInfo.Username = value, proxyInfo.Username));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.AddMarkupContent(64, "\n            ");
                builder.OpenElement(65, "input");
                builder.AddAttribute(66, "id", "password");
                builder.AddAttribute(67, "style", "font-size: small;");
                builder.AddAttribute(68, "class", "form-control");
                builder.AddAttribute(69, "disabled", !useAuth);
                builder.AddAttribute(70, "placeholder", L["Password"].Value);
                builder.AddAttribute(71, "value", BindConverter.FormatValue(proxyInfo.Password));
                builder.AddAttribute(72, "onchange", EventCallback.Factory.CreateBinder(this, value => proxyInfo.Password = value, proxyInfo.Password));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.CloseElement();
            }

            builder.CloseElement();
        }

        private string proxyTypeString()
        {
            switch (proxyInfo.ProxyType)
            {
                case ProxyType.System:
                case ProxyType.Noproxy:
                    return "";
                case ProxyType.Http:
                    return "http://";
                case ProxyType.Socks5:
                    return "socks5://";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Authentication counts as on when a user name already exists. This runs only at
        /// initialization, so a proxyInfo with a different user name passed in later does not
        /// update the checkbox.
        /// </summary>
        protected override void OnInitialized()
        {
            useAuth = !string.IsNullOrEmpty(proxyInfo.Username);
        }

        void OnUseAuthChanged(ChangeEventArgs args)
        {
            // For a checkbox, the change event value is the new checked state as a bool.
            useAuth = (bool)args.Value;
            // Unchecking wipes both credentials, so re-enabling authentication starts with empty
            // fields rather than the earlier values.
            if (!useAuth)
            {
                proxyInfo.Username = "";
                proxyInfo.Password = "";
            }
            // Re-renders so the disabled state of the inputs follows the new flag.
            StateHasChanged();
        }
    }
}
