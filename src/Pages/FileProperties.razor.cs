/*
 * Holds the injected services, the fields and the metadata helpers that the other half of the
 * FileProperties partial class uses. Metadata for the current item is read once per item by
 * ReadMetaData and read back under a lock for display, and its GPS coordinates can be passed to a
 * map shown in the browser.
 */
using Blazored.LocalStorage;
using Blazored.Modal.Services;
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Pages;
using CloudDriveWasm.Shared;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System.Security.Cryptography;

namespace CloudDriveWasm.Pages
{
    public partial class FileProperties
    {
        [Inject]
        private IStringLocalizer<FileProperties> L { get; set; }
        [Inject]
        private CloudDriveService cloudDriveService { get; set; }
        [Inject]
        private BrowserService browserService { get; set; }

        /// <summary>
        /// Names of the metadata tags that the view is meant to show, in display order.
        /// </summary>
        private readonly string[] ShowTags = new string[] { "Image Width", "Image Height", "Make", "Model", "Software", "Artist", "Copyright",
            "Date/Time Original", "Exposure Time", "F-Number", "Exposure Program", "ISO Speed Ratings",  "Exposure Bias Value", "Max Aperture Value", "Metering Mode",
            "White Balance", "Flash", "Focal Length", "Exposure Mode", "White Balance Mode", "ISO", "White Balance", "AF Type", "Lens Type", "Lens", "Shooting Mode",
            "GPS Latitude Ref", "GPS Latitude", "GPS Longitude Ref", "GPS Longitude", "GPS Map Datum"};
        /// <summary>
        /// Guards the MetaData reads in MetaDataAvailable and GetMetaData.
        /// </summary>
        object locker = new object();
        private List<MembershipInfo> memberships = new List<MembershipInfo>();
        private string originalPath = "";
        private string dirCacheTime = "";
        private string EffectiveDirCacheTimeString = "";
        /// <summary>
        /// Id of the page element that LoadBaiduMap hands to the browser service.
        /// </summary>
        const string baiduMapElementId = "baidumap";
        private ElementReference qrElement;
        private bool promotionShowed = false;
        private bool copied = false;

        public bool MetaDataAvailable()
        {
            lock(locker)
            {
                return CurrentItem.MetaData != null;
            }
        }

        /// <summary>
        /// Returns a new dictionary without entries whose value is null or empty, so the caller
        /// never holds the item's own dictionary. Returns null while metadata is not loaded.
        /// </summary>
        public Dictionary<string, string> GetMetaData()
        {
            lock(locker)
            {
                if (CurrentItem.MetaData == null)
                {
                    return null;
                }
                return new Dictionary<string, string>(CurrentItem.MetaData.Where(x => !string.IsNullOrEmpty(x.Value)));
            }
        }

        /// <summary>
        /// Does nothing once metadata exists, so each item's metadata is read at most once.
        /// </summary>
        public async Task ReadMetaData(CancellationToken token)
        {
            if(CurrentItem.MetaData != null)
            {
                return;
            }
            try
            {
                await CurrentItem.GetMetaData(token);
                // A successful read re-renders, also when it produced no entry.
                if (CurrentItem.MetaData != null)
                {
                    await InvokeAsync(() => StateHasChanged());
                }
            }
            catch (Exception ex)
            {
                // On any failure an empty dictionary is stored, so the panel stops waiting and
                // SetCurrentItem does not request the metadata again.
                CurrentItem.MetaData = new Dictionary<string, string>();
                await InvokeAsync(() => StateHasChanged());
            }
        }

        public async Task LoadBaiduMap()
        {
            try
            {
                // Longitude is passed before latitude. Any failure, such as missing coordinates,
                // is swallowed and no map is shown.
                var gps = CurrentItem.GetGPSCoordinates();
                await browserService.ShowOnBaiduMap(baiduMapElementId, gps.Longitude, gps.Latitude);
            }
            catch
            {
            }
        }
    }
}
