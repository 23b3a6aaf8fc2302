namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Controls the gender of the user making an ad request.
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// Unknown is 0, so an unset Gender reads as Unknown.
		/// </summary>
		Unknown,
		Male,
		Female,
	}
}
