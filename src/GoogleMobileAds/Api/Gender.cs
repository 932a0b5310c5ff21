using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An enumeration of the genders specifiable when defining a user's
    /// demographics information.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Used to indicate that a user's gender is not known.
        /// </summary>
        Unknown,

        /// <summary>
        /// Used to indicate the user is male.
        /// </summary>
        Male,

        /// <summary>
        /// Used to indicate that the user is a female.
        /// </summary>
        Female
    }
}
