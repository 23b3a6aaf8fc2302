namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Ad loader native ad types.
	/// </summary>
	public enum NativeAdType
	{
		/// <summary>
		/// As the only member it is 0, the enum default.
		/// </summary>
		CustomTemplate
	}
}
