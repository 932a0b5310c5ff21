using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This enumeration describes the different types of advertisements.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Adds created with custom templates.
        /// </summary>
        CustomTemplate,
    }
}
