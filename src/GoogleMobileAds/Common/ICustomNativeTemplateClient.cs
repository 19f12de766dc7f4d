/*
 * Reads a loaded custom native ad's template id, asset names, and text or image bytes by key;
 * reports clicks and impressions.
 */
#region

using System.Collections.Generic;

#endregion

namespace GoogleMobileAds.Common {
    public interface ICustomNativeTemplateClient {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
