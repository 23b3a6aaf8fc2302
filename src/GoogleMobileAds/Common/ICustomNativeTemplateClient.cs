/*
 * Reads a custom native template ad's id, text and image assets by key, and reports clicks and
 * impressions.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	public interface ICustomNativeTemplateClient
	{
		string GetTemplateId();
		byte[] GetImageByteArray(string key);
		System.Collections.Generic.List<string> GetAvailableAssetNames();
		string GetText(string key);
		void PerformClick(string assetName);
		void RecordImpression();
	}
}
