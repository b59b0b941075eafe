/*
 * Declares what an ad client must provide for a custom native template ad: its template id, image
 * and text assets looked up by asset name, the list of asset names, and reporting of clicks and
 * impressions.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Defines an interface representing a client to a CustomNativeTemplateAd.
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        // Returns an image asset as a byte array.
        byte[] GetImageByteArray(string key);

        // Returns the names of all available assets.
        List<string> GetAvailableAssetNames();

        // Returns a string asset.
        string GetText(string key);

        // Function is called when an ad asset is clicked.
        void PerformClick(string assetName);

        // Records an impression of the ad.
        void RecordImpression();
    }
}
