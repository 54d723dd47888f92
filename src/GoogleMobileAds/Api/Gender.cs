namespace GoogleMobileAds.Api
{
    // This indicates the gender of the user.
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so an unset Gender field reads as Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
