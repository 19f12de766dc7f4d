#region


#endregion

namespace GoogleMobileAds.Api {
    /// <summary>
    /// Demographic information for ad network mediation.
    /// </summary>
    public enum Gender {
        /// <summary>
        ///Unknown gender
        /// </summary>
        Unknown,

        /// <summary>
        /// The values are implicit: Unknown is 0, Male is 1 and Female is 2. Reordering the members
        /// changes them.
        /// </summary>
        Male,
        Female
    }
}
