namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Web view gender values to be used with <c>AdRequest.SetGender</c>.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Gender is male.
        /// </summary>
        Male,

        /// <summary>
        /// Gender is female.
        /// </summary>
        Female
    }
}
