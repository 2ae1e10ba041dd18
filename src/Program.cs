/*
 * Starts the WebAssembly app and holds the process-wide static state that pages read directly: the
 * server list, account status, localizer and references to layout components. Main registers
 * services, builds the host, captures the localizer and then runs; L is null until that capture.
 * The remaining methods derive limits and feature flags from AccountStatus.Roles. Each looks up
 * one role name and maps a missing or valueless role to a fixed default, so the results follow
 * whatever AccountStatus currently holds.
 */
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using CloudDriveWasm.Client;
using CloudDriveWasm.Data;
using Blazored.LocalStorage;
using Blazored.Modal;
using CloudDriveWasm.Shared;
using Microsoft.Extensions.Localization;
using CloudDriveWasm.Pages;
using System.Reflection;
using System.Runtime.Versioning;
using BlazorWasmNavigationInterception;

namespace CloudDriveWasm
{
	public class Program
	{
		public static string Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
		public static string TargetFrameworkVersion = Assembly.GetExecutingAssembly().GetCustomAttribute<TargetFrameworkAttribute>().FrameworkName;
		public static GrpcServers Servers = new();
		public static AccountStatus AccountStatus = new();
		public static bool AccountStatusChanged = true;
		/// <summary>
		/// Threshold used by MembershipNeedsAttention: a plan ending within this many days, or
		/// already ended, counts.
		/// </summary>
		public static int WarnDaysBeforeExpires = 7;
		public static IStringLocalizer<MainLayout> L { get; private set; }
		/// <summary>
		/// These component references start null, so read them with a null check.
		/// </summary>
		public static MainLayout MainLayout = null;
		public static FileBrowser FileBrowser = null;
		public static TopNavMenu TopNavMenu = null;
		/// <summary>
		/// Compared by exact string equality with AccountStatus.AccountPlan.
		/// </summary>
		public const string BasicPlanString = "基础会员";

		public static async Task Main(string[] args)
		{
			var builder = WebAssemblyHostBuilder.CreateDefault(args);
			builder.RootComponents.Add<App>("#app");
			builder.RootComponents.Add<HeadOutlet>("head::after");

			// Relative request URIs resolve against the app's own base address.
			builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) });
			builder.Services.AddServiceExtensions();
			builder.Services.AddScoped<CloudDriveService>();
			builder.Services.AddBlazoredLocalStorage();
			builder.Services.AddBlazoredModal();
			builder.Services.AddScoped<NavigationInterception>();
			builder.Services.AddScoped<ToastService>();
			builder.Services.AddLocalization(o =>
			{
				o.ResourcesPath = "Resources";
			});
			var host=builder.Build();
			// Resolved from the built host before RunAsync so that static helpers such as
			// GetErrorMessage can localize.
			L = host.Services.GetRequiredService<IStringLocalizer<MainLayout>>();
			await host.RunAsync();
		}
		public static int? DaysToExpired()
		{
			if (AccountStatus.PlanEndTime != null)
			{
				DateTime dt = AccountStatus.PlanEndTime.Value;
				// Convert.ToInt32 rounds to the nearest integer with ties to even: 3.6 days gives
				// 4, 6.5 gives 6, and an end date already past gives zero or a negative number.
				return Convert.ToInt32(dt.Subtract(DateTime.Now).TotalDays);
			}
			else
				return null;
		}

		public static bool MembershipNeedsAttention()
		{
			if (AccountStatus.AccountPlan == BasicPlanString)
				return true;
			var days = DaysToExpired();
			// With no end date, days is null and the lifted comparison null <= 7 is false; 7 days
			// gives true, 8 gives false.
			return days <= WarnDaysBeforeExpires;
		}

		public static string GetErrorMessage(Grpc.Core.RpcException ex)
		{
			if (ex.StatusCode == Grpc.Core.StatusCode.Internal)
			{
				if (ex.Status.Detail.Contains("TypeError: Failed to fetch"))
				{
					return L["Cannot connect to server, please encore CloudDrive2 Service is running and check your network connect"].ToString();
				}
			}
			// Any other detail text is used as the localization key; a key with no translation
			// comes back as the detail text itself.
			return L[ex.Status.Detail].ToString();
		}

		public static bool IsInvalidUserPlanException(Grpc.Core.RpcException ex)
		{
			if (ex.StatusCode == Grpc.Core.StatusCode.PermissionDenied)
				return (ex.Status.Detail == "invalid user plan");
			return false;
		}
		public static int? MaxCloudAccounts()
		{
			// Find returns the first matching role, so later duplicates are ignored; a missing
			// role defaults to 2, but a present role with a null Value returns null.
			var link = AccountStatus.Roles.Find(x => x.RoleName == "max_cloud_apis");
			if (link == null)
				return 2;
			return link.Value;
		}

		public static int? MaxMountPoints()
		{
			var link = AccountStatus.Roles.Find(x => x.RoleName == "max_local_mounts");
			// Defaults to 1 when the role is absent, and passes a null Value through in the same
			// way.
			if (link == null)
				return 1;
			return link.Value;
		}

		public static bool FastTransferEnabled()
		{
			var link = AccountStatus.Roles.Find(x => x.RoleName == "enable_fast_transfer");
			if (link == null)
				return false;
			if (!link.Value.HasValue)
				return false;
			// Only a value of exactly 1 enables the feature; 0, 2 or null all give false. The
			// other enable_ flags below follow this same rule.
			return link.Value.Value == 1;
		}

		public static bool FileNotificationEnabled()
		{
			var link = AccountStatus.Roles.Find(x => x.RoleName == "enable_file_notify");
			if (link == null)
				return false;
			if (!link.Value.HasValue)
				return false;
			return link.Value.Value == 1;
		}

		public static bool ProcessBlacklistEnabled()
		{
			var link = AccountStatus.Roles.Find(x => x.RoleName == "enable_process_blacklist");
			if (link == null)
				return false;
			if (!link.Value.HasValue)
				return false;
			return link.Value.Value == 1;
		}

		public static bool TransferRateLimitEnabled()
		{
			var link = AccountStatus.Roles.Find(x => x.RoleName == "enable_global_rate_limit");
			if (link == null)
				return false;
			if (!link.Value.HasValue)
				return false;
			return link.Value.Value == 1;
		}

		public static bool DirCachePersistenceEnabled()
		{
			var link = AccountStatus.Roles.Find(x => x.RoleName == "enable_dir_cache_persistence");
			if (link == null)
				return false;
			if (!link.Value.HasValue)
				return false;
			return link.Value.Value == 1;
		}

		public static bool BackupEnabled()
		{
			var link = AccountStatus.Roles.Find(x => x.RoleName == "max_backups");
			if (link == null)
				return false;
			// Unlike the other flags, a role present without a value counts as enabled here; with
			// a value, any count above 0 enables backups.
			if (!link.Value.HasValue)
				return true;
			return link.Value.Value > 0;
		}

		public static bool FileEncryptionEnabled()
		{
			var link = AccountStatus.Roles.Find(x => x.RoleName == "enable_file_encryption");
			if (link == null)
				return false;
			if (!link.Value.HasValue)
				return false;
			return link.Value.Value == 1;
		}

		public static int? FileEncryptionMaxSizeKb()
		{
			var link = AccountStatus.Roles.Find(x => x.RoleName == "file_encryption_max_size_kb");
			// An absent role and a null value both give 0.
			if (link == null)
				return 0;
			if (!link.Value.HasValue)
				return 0;
			return link.Value.Value;
		}

		public static bool WebdavUserManagementEnabled()
		{
			var link = AccountStatus.Roles.Find(x => x.RoleName == "enable_dav_user_management");
			if (link == null)
				return false;
			if (!link.Value.HasValue)
				return false;
			return link.Value.Value == 1;
		}

	}
}
